/*
 * Loads hotfix assemblies from raw bytes that other code stores in hotfixAssemblyDict under a
 * name, then reaches their types by reflection. Each public method first calls LoadAssembly, which
 * caches the Assembly. It then looks up a type by its full name to add that type as a component,
 * create an instance, return a public method, or run a static parameterless method. Three of these
 * methods log and swallow exceptions, while CreatAction lets them reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using YooAsset;

namespace DortaVan.Hotfix
{
    public static class VALVIVOAssembly
    {
        public static Dictionary<string, byte[]> hotfixAssemblyDict = new();
        public static Dictionary<string, byte[]> metadataAssemblyDict = new();
        /// <summary>
        /// The key is the array reference, because byte[] has no value equality: two arrays with
        /// equal contents are different keys, so storing a new array under the same name loads a
        /// new Assembly.
        /// </summary>
        private static readonly Dictionary<byte[], Assembly> loadedAssemblyDict = new();
        /// <summary>
        /// Loaded assemblies are cached per byte array, so the same bytes are loaded only once.
        /// </summary>
        private static Assembly LoadAssembly(string assemblyName)
        {
            // A name missing from hotfixAssemblyDict throws KeyNotFoundException here, which the
            // callers with a catch then log.
            byte[] bytes = hotfixAssemblyDict[assemblyName];
            if (!loadedAssemblyDict.TryGetValue(bytes, out Assembly assembly))
            {
                assembly = Assembly.Load(bytes);
                loadedAssemblyDict[bytes] = assembly;
            }
            return assembly;
        }
        public static void AddComponent(GameObject gameObject, string assemblyName, string scriptName)
        {
            try
            {
                Assembly assembly = LoadAssembly(assemblyName);
                // GetType expects the namespace-qualified name and returns null when no such type
                // exists.
                Type type = assembly.GetType(scriptName);
                gameObject.AddComponent(type);
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("添加组件失败，请检查对象是否为空或者方法是否存在！{0}", e));
            }
            
        }
        public static T NewScriptInstance<T>(string assemblyName, string scriptName) where T : class
        {
            try
            {
                Assembly assembly = LoadAssembly(assemblyName);
                Type type = assembly.GetType(scriptName);
                // Activator needs a public parameterless constructor; "as T" gives null when the
                // created object is not a T.
                return Activator.CreateInstance(type) as T;
            }
            catch (Exception e)
            {
                Debug.LogError(string.Format("动态实例化脚本失败请检查方法是否存在！{0}", e));
                return null;
            }

        }
        public static MethodInfo CallFunction(string assemblyName, string scriptName, string functionName)
        {
            try
            {
                Assembly assembly = LoadAssembly(assemblyName);
                Type type = assembly.GetType(scriptName);
                // The method is only found and returned, not invoked. GetMethod without binding
                // flags matches public methods only and throws AmbiguousMatchException for
                // overloaded names.
                return type.GetMethod(functionName);
            }
            catch(Exception e)
            {
                Debug.LogError(string.Format("调用方法请检查对象是否为空或者方法是否存在！{0}", e));
                return null;
            }

        }
        public static void CreatAction(string assemblyName, string scriptName, string functionName)
        {
            Assembly assembly = LoadAssembly(assemblyName);
            Type type = assembly.GetType(scriptName);
            MethodInfo methodInfo = type.GetMethod(functionName);
            // Without a target, CreateDelegate binds only to a static, parameterless, void method;
            // anything else throws, and the exception reaches the caller.
            Action action = (Action)Delegate.CreateDelegate(typeof(Action), methodInfo);
            action();
        }

    }
}
