/*
 * Buffers UI messages in one queue, reached through a lazily created singleton, and hands them one
 * at a time to the uiMessageAction delegate. Producers call AddUIMessage. Consumers drain the
 * queue directly with ReadOnceMessage or ReadAllMessage, or start the polling loop with
 * CreatPushTask, which reads one message per cycle until ClosePushTask cancels it. Enqueue and
 * dequeue both lock on the queue object itself.
 */
using DortaVan.UIFrame;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

/// <summary>
/// Handler signature for uiMessageAction; each dequeued message is passed to it once.
/// </summary>
public delegate void UIMessageAction(UIFrameMessageStruct message);

namespace DortaVan.UIFrame
{
    public class UIFrameMessage
    {
        #region 属性
        Queue<UIFrameMessageStruct> uiMessageQueue { get; set; } = new Queue<UIFrameMessageStruct>();

        public static UIFrameMessage Get
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new UIFrameMessage();
                }
                return _instance;
            }
        }
        private static UIFrameMessage _instance;
        CancellationTokenSource taskToken;
        #endregion



        public void AddUIMessage(UIFrameMessageStruct message)
        {
            if (message != null)
            {
                // Enqueue takes the same lock that the background task dequeues under.
                lock (uiMessageQueue)
                {
                    uiMessageQueue.Enqueue(message);
                }
            }
        }
        /// <summary>
        /// Reads at most one message, and the handler runs while the queue lock is held; Monitor
        /// locks are re-entrant, so a handler may call AddUIMessage on the same thread.
        /// </summary>
        public void ReadOnceMessage()
        {
            if (uiMessageQueue.Count > 0)
            {
                lock (uiMessageQueue)
                {
                    PushUIMessage(uiMessageQueue.Dequeue());
                }
            }
        }


        public void ReadAllMessage()
        {
            while (uiMessageQueue.Count > 0)
            {
                lock (uiMessageQueue)
                {
                    PushUIMessage(uiMessageQueue.Dequeue());
                }
            }
        }

        /// <summary>
        /// With no handler assigned, the message has already been dequeued and is dropped.
        /// </summary>
        private void PushUIMessage(UIFrameMessageStruct message)
        {
            if (uiMessageAction != null)
            {
                uiMessageAction(message);
            }
        }
        public UIMessageAction uiMessageAction;


        /// <summary>
        /// Scans the assembly that declares IUIDisplayLife for types whose direct base type is
        /// IUIDisplayLife, so deeper subclasses are not listed; methodList is replaced on each
        /// match, so it ends up holding the public methods of the last matching type only.
        /// </summary>
        public (List<Type> types, List<System.Reflection.MethodInfo> messages) GetAllBaseUIMessageScript()
        {
            List<Type> interfaceTypeList = new List<Type>();
            List<System.Reflection.MethodInfo> methodList = new();
            foreach (var item in typeof(IUIDisplayLife).Assembly.GetTypes())
            {
                //从消息接口那里开始反射查找到所有的消息实现类
                if (object.Equals(item.BaseType, typeof(IUIDisplayLife)))
                {
                    interfaceTypeList.Add(item);
                    methodList = item.GetMethods().ToList();
                }
            }
            return (interfaceTypeList, methodList);
        }
        public void CreatPushTask()
        {
            taskToken = new CancellationTokenSource();
            CancellationToken token = taskToken.Token;
            // StartNew with an async lambda returns the outer task, so the loop itself is not
            // awaited; handler exceptions are caught inside the loop so it keeps running.
            Task.Factory.StartNew(async () =>
            {
                do
                {
                    try
                    {
                        ReadOnceMessage();
                    }
                    catch (Exception e)
                    {
                        UnityEngine.Debug.LogException(e);
                    }
                    // One message per 10 ms cycle caps this loop at roughly 100 messages per
                    // second, and a cancellation is noticed only after the delay.
                    await Task.Delay(10);
                } while (!token.IsCancellationRequested);
            }, token);
        }
        /// <summary>
        /// Requires a prior CreatPushTask, since taskToken is only assigned there.
        /// </summary>
        public void ClosePushTask()
        {
            taskToken.Cancel();
            taskToken.Dispose();
        }
    }
}
