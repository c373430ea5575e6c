/*
 * Defines the JSON message shapes the client code works with. Classes under Send are outgoing
 * bodies and carry no reply fields, while classes under Receive are incoming shapes that mostly
 * wrap a payload in a code/msg/data envelope, either written out per class or inherited from
 * CommonMsg<T>. Every class is [Serializable] with public fields, so with a field-name serializer
 * such as the JsonUtility call further down, each field name is also its JSON key and renaming one
 * changes what it binds to. Paged replies repeat one identical paging block per class. A few
 * read-only properties derive values on read, either by parsing an embedded JSON string or by
 * converting a stored timestamp through ToolFunc.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = System.Object;

namespace MessageProtocol
{
    namespace Send
    {
        #region 用户模块

        /// <summary>
        /// Request body holding only a token string. It has the same class name as
        /// Receive.UserToken, so code that imports both namespaces has to qualify which one it
        /// means.
        /// </summary>
        [Serializable]
        public class UserToken
        {
            public string token;
        }

        /// <summary>
        /// Has no fields, so JsonUtility.ToJson writes it as an empty object {}. Any meaning it
        /// carries comes from where it is sent, not from its content.
        /// </summary>
        [Serializable]
        public class Ping
        {
        }

        /// <summary>
        /// One shape holds phone, passwords, verification code, device identity and an inviter id
        /// together. ForgetPassword reuses four of these names (passWord, userTel,
        /// verificationCode, payPassword) with the same spelling, so both bodies put those values
        /// under identical JSON keys.
        /// </summary>
        [Serializable]
        public class UserLogin
        {
            public string device;
            public string deviceId;
            /// <summary>
            /// Held as a string, whereas user ids in the Receive classes are ints, so an id sent
            /// here travels as JSON text, not as a number.
            /// </summary>
            public string invitationUserId;
            public string passWord;
            public string payPassword;
            public string userTel;
            public string verificationCode;
        }

        /// <summary>
        /// Same four keys as the matching fields of UserLogin; field order does not matter because
        /// JSON binds by name.
        /// </summary>
        [Serializable]
        public class ForgetPassword
        {
            public string passWord;
            public string userTel;
            public string verificationCode;
            public string payPassword;
        }

        /// <summary>
        /// Empty shape. Serializing it gives {}, a valid JSON object with no members.
        /// </summary>
        [Serializable]
        public class NullData
        {
        }

        /// <summary>
        /// The single int selects what is asked for. Receive.GetBackPackData answers with an array
        /// of BackPackData, each of which also carries a type, paired with a double popularity.
        /// </summary>
        [Serializable]
        public class GetBackPackData
        {
            public int type;
        }

        /// <summary>
        /// Empty request body. Its reply, Receive.FirstLogin, carries a FirstLoginData whose only
        /// member is the bool state.
        /// </summary>
        [Serializable]
        public class FirstLogin
        {
        }

        /// <summary>
        /// All eleven fields also appear, with identical names and types, in Receive.UserData, so a
        /// profile read into that class can be copied across field by field. The ids, levels and
        /// flags that Receive.UserData adds have no counterpart here.
        /// </summary>
        [Serializable]
        public class UserData
        {
            public string name;

            /// <summary>
            /// An int, not a bool, so values other than the 1 and 0 in the note below are not
            /// rejected by the type.
            /// </summary>
            public int isSign;

            //是否签约 1是 0否

            public string headImg;
            public string qqNumber;
            public string wxNumber;
            public string personalizedSignature;
            public string personalMessage;
            /// <summary>
            /// Both visibility fields are plain ints; the class itself does not restrict their
            /// range.
            /// </summary>
            public int inviterVisible;
            public int friendsVisible;
            public string zfbNumber;
            public string zfbName;
        }
        /// <summary>
        /// Whole-number count only; the int type cannot carry fractions.
        /// </summary>
        [Serializable]
        public class ExchangeMedal
        {
            public int count; 
        }

        #endregion

        #region 商城模块

        /// <summary>
        /// Paging request filtered by level and parentId. Its pageSize and pageNum keys have the
        /// same names as the paging pair in SendBuyMarketByType and SendNotice.
        /// </summary>
        [Serializable]
        public class SendProductList
        {
            public int level; // 等级
            public int pageSize; // 页数
            public int pageNum; // 行数
            public int parentId; // 一级分类Id
        }

        #endregion

        #region 市场

        /// <summary>
        /// Both values are ints, so the quantity sold cannot be fractional.
        /// </summary>
        [Serializable]
        public class SellProductFromNpc
        {
            public int type;
            public int sellNum;
        }

        #endregion

        #region 界面交互模块

        /// <summary>
        /// Filters by categoryId and type and pages with pageNum and pageSize; every member is an
        /// int.
        /// </summary>
        [Serializable]
        public class SendBuyMarketByType
        {
            public int categoryId;
            public int pageNum;
            public int pageSize;
            public int type;
        }

        /// <summary>
        /// categoryId and type use the same 1/2/3 machine coding as each other and as
        /// MachineQuery.type. price is the only floating value, count is whole, and the pay
        /// password travels in the same body.
        /// </summary>
        [Serializable]
        public class IndustrySale
        {
            public int categoryId; // 采集机-3 生产机-2 培育机-1
            public int count;
            public double price;
            public int type; //采集机-3 生产机-2 培育机-1
            public int productId;
            public string payPassword;
        }

        /// <summary>
        /// Transfer body. forUserId is an int user id, transferCount is a whole-number amount, and
        /// payPassword is sent alongside, as in IndustrySale.
        /// </summary>
        [Serializable]
        public class SendGetProp
        {
            public int categoryId;
            public int forUserId;
            public int transferCount;
            public string payPassword;
        }


        /// <summary>
        /// Both members are ints, so the quantity and its type code are whole numbers.
        /// </summary>
        [Serializable]
        public class SendCompound
        {
            public int count; //合成数量
            public int type;
        }


        /// <summary>
        /// All four fields concern a guild: the int guildId selects it and the three strings carry
        /// its name, remark and image.
        /// </summary>
        [Serializable]
        public class SendChangeName
        {
            public int guildId;

            public string guildName;

            public string remark;

            public string guildImg;
        }

        #endregion

        #region 农场交互模块

        /// <summary>
        /// Empty body, written as {}. The matching Receive.GetMachineDefs reply is a CommonMsg
        /// carrying a MachineDef array.
        /// </summary>
        [Serializable]
        public class GetMachineDefs
        {
        }

        /// <summary>
        /// The reply, Receive.MachineQuery, carries MachineQueryData entries whose type uses this
        /// same 1/2/3 coding.
        /// </summary>
        [Serializable]
        public class MachineQuery
        {
            public int type; //机器类型: 1培育机 2生产机 3采集机
        }

        /// <summary>
        /// The codes listed for landType here are the ones MachineDef.landLevel uses (1 to 4), not
        /// MachineDef.landType's 1/2 pair. itemsType has the same name as
        /// MachineQueryData.itemsType.
        /// </summary>
        [Serializable] // 解锁
        public class MachineUnlock
        {
            public int type; //机器类型: 1培育机 2生产机 3采集机
            public int landType; //土地类型: 1基础 2牧 3草 4野
            public int count; //数量
            public int itemsType; //物品类型:1时间 2积分 3经验好孩子 4百变血牙 5 卡斗 6瓢虫
        }

        /// <summary>
        /// id is an int machine key of the same type as MachineQueryData.id. count is a double, so
        /// fractional progress values can be sent.
        /// </summary>
        [Serializable] // 增加租金
        public class MachineAddStamina
        {
            /// <summary>
            /// Must refer to an existing machine; the class itself does no checking.
            /// </summary>
            public int id; //唯一标识
            public double count; //进度值
        }

        /// <summary>
        /// Selects one machine by id. The reply's MachineHarvestData returns a single float
        /// integral.
        /// </summary>
        [Serializable] // 收集单个机器
        public class MachineHarvest
        {
            public int id; //唯一标识
        }

        /// <summary>
        /// Targets a group through the int type rather than a single id. The reply's
        /// MachineHarvestAllByLevelData holds one float integral.
        /// </summary>
        [Serializable] // 收集同级
        public class MachineHarvestAllByLevel
        {
            public int type;
        }

        /// <summary>
        /// Empty body, serialized as {}.
        /// </summary>
        [Serializable] // 产量转换
        public class MachineTransition
        {
        }

        /// <summary>
        /// Carries only the machine id; any other terms of the renewal are not part of this body.
        /// </summary>
        [Serializable] //机器续租
        public class MachineRenewal
        {
            public int id;
        }

        /// <summary>
        /// vipGrade and vipType are the same pair of keys that appear in InspectorMessage and
        /// InspectorUserInfo rows.
        /// </summary>
        [Serializable] // 解锁督导
        public class UnlockInspector
        {
            public int vipGrade; //vip等级
            public int vipType; //vip类型
            public int count; //数量
        }

        #endregion

        #region 首页的公告通知 来自农场

        /// <summary>
        /// Paging pair only. The reply shape GetNoticeData returns total and list, with no page
        /// flags.
        /// </summary>
        [Serializable]
        public class SendNotice
        {
            public int pageNum;
            public int pageSize;
        }

        #endregion
    }

    namespace Receive
    {
        #region 用户模块

        /// <summary>
        /// Reply envelope: code and msg sit beside data, whose LoginData holds just userId. It has
        /// the same name as Send.UserToken, so references must be qualified when both namespaces
        /// are imported.
        /// </summary>
        [Serializable]
        public class UserToken
        {
            public int code;
            public string msg;
            public LoginData data;
        }

        [Serializable]
        public class LoginData
        {
            public int userId;
        }

        /// <summary>
        /// Holds just the code and msg pair that the envelope classes here carry. JsonUtility
        /// ignores keys that have no matching field, so a reply of any of those envelope shapes can
        /// be read into it for those two values alone.
        /// </summary>
        [Serializable]
        public class ErrorInfo
        {
            public int code;
            public string msg;
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        [Serializable]
        public class UserLogin
        {
            /// <summary>
            /// Unlike GetUserInfo and GeneralMsg, this envelope's timestamp is a long, so it can
            /// hold values beyond the 32-bit range.
            /// </summary>
            public int code;
            public string msg;
            public long timestamp;
            public UserLoginData data;
        }

        [Serializable]
        public class UserLoginData
        {
            /// <summary>
            /// Spelled heardImg, as in several other reply classes here, while both UserData
            /// classes use headImg. Each field binds only to the JSON key with its own spelling.
            /// </summary>
            public string heardImg;
            public string token;
            public int userId;
            public string userTel;
            /// <summary>
            /// Plain int; the class attaches no range or meaning to it.
            /// </summary>
            public int season;
        }
  
        /// <summary>
        /// Empty shape, so reading a reply into it keeps no values.
        /// </summary>
        [Serializable]
        public class LoginOut
        {
        }

        /// <summary>
        /// data is an array of BackPackData; each entry pairs an int type with a double popularity.
        /// </summary>
        [Serializable]
        public class GetBackPackData
        {
            public int code;
            public string msg;
            public BackPackData[] data;
        }

        [Serializable]
        public class BackPackData
        {
            public int type;
            public double popularity;
        }

        /// <summary>
        /// Envelope whose data is a plain string. GeneralDataMsg, GeneralDataListMsg,
        /// GeneralFloatDataMsg and GeneralBoolDataMsg repeat this layout with data typed long,
        /// string[], float and bool, so the class chosen has to match the JSON type of data.
        /// </summary>
        [Serializable]
        public class GeneralMsg
        {
            public int code;
            public string data;
            public string msg;
            /// <summary>
            /// An int here but a long in the other General envelopes, so this one only holds
            /// timestamps within the 32-bit range.
            /// </summary>
            public int timestamp;
        }

        [Serializable]
        public class GeneralDataMsg
        {
            public int code;
            /// <summary>
            /// Numeric payload; with JsonUtility, a JSON string in this position does not fill a
            /// long.
            /// </summary>
            public long data;
            public string msg;
            public long timestamp;
        }

        [Serializable]
        public class GeneralDataListMsg
        {
            public int code;
            public string[] data;
            public string msg;
            public long timestamp;
        }

        [Serializable]
        public class GeneralFloatDataMsg
        {
            public int code;
            public float data;
            public string msg;
            public long timestamp;
        }

        [Serializable]
        public class GeneralBoolDataMsg
        {
            public int code;
            public bool data;
            public string msg;
            public long timestamp;
        }

        /// <summary>
        /// Like GeneralMsg, its timestamp is an int, limited to 32-bit values.
        /// </summary>
        [Serializable]
        public class GetUserInfo
        {
            public int code;
            public string msg;
            public int timestamp;
            public UserData data;
        }

        /// <summary>
        /// Full profile record and a superset of Send.UserData: it adds ids, agent and guild
        /// levels, wallet address, phone number and several int flags. The flags are ints rather
        /// than bools, with the meaning given by the notes where one is present.
        /// </summary>
        [Serializable]
        public class UserData
        {
            public string name;

            public int isSign;

            //是否签约 1是 0否

            public int userId;
            /// <summary>
            /// parentId and superiorAgentId are separate int links. parentNickName below is a
            /// display string that is kept independent of parentId.
            /// </summary>
            public int parentId;
            public int superiorAgentId;
            public int proxyLevel;
            public int isEmpower;
            public string parentNickName;
            public string headImg;
            public string qqNumber;
            public string wxNumber;
            public string zfbNumber;
            public string zfbName;
            public string personalizedSignature;
            public string personalMessage;
            public int inviterVisible;
            public int friendsVisible;
            /// <summary>
            /// Stored as an opaque string; the class does not check its format.
            /// </summary>
            public string userWalletAddress;
            /// <summary>
            /// 当前公会等级  0- vip 1-黄金 2-白银
            /// </summary>
            public int guildLevel;
            public int userType;
            public int star;
            
            /// <summary>
            /// Two guild memberships are held side by side: guildId with guildLevel, and
            /// guildIdGame with guildLevelGame.
            /// </summary>
            public int guildId;       // 公会的ID
            public int guildIdGame;   // 农场外公会
            public int guildLevelGame;//农场外公会等级
            
            /// <summary>
            /// Tab-separated in the source, but this is still an ordinary int field named isConfer.
            /// </summary>
            public int	isConfer;//是否授权 1授权 0否
            public int isPayPassword;//是否有支付密码 1有 0没有
            public int channelLevel; //频道等级
            public string	userTel;//电话号码
            public int isIslandOwner;//是否岛屿主
            public int number;//人数
            /// <summary>
            /// Same field name as MyDirectFriendData.identity; both are ints.
            /// </summary>
            public int identity;//身份
        }

        /// <summary>
        /// 检测是否第一次登录
        /// </summary>
        [Serializable]
        public class FirstLogin
        {
            /// <summary>
            /// data holds a FirstLoginData whose bool state is the payload.
            /// </summary>
            public int code;
            public string msg;
            public FirstLoginData data;
        }

        [Serializable]
        public class FirstLoginData
        {
            public bool state;
        }

        [Serializable]
        public class GetAppUpdateData
        {
            /// <summary>
            /// data holds a single AppUpdateData record covering both platforms, not a list.
            /// </summary>
            public int code;
            public string msg;
            public long timestamp;
            public AppUpdateData data;
        }

        [Serializable]
        public class AppUpdateData
        {
            public int id;
            /// <summary>
            /// The unsuffixed names are not consistently one platform: going by the notes,
            /// appVersion and remark are the iOS values, while updateUrl is the Android one.
            /// </summary>
            public int type; 	//1代表Android，2代表Ios，3代表移动ipa
            public string appVersion; 	//版本号ios
            public string updateUrl;  //Android的下载链接
            public string updateUrlIos;  //ios的下载链接
            public string remark; 	//更新描述Ios
            public string appVersionAndroid;  	//Android版本号
            public string remarkAndroid;  	//更新描述安卓
            /// <summary>
            /// Under the 0-means-forced convention in these notes, an absent key, which leaves the
            /// int at its default 0, reads as a forced update.
            /// </summary>
            public int isForceAndroid; 	//0是强制更新，1不是
            public int isForceIos;  //ios强制跟新 0 是 1否 
        }

        /// <summary>
        /// data wraps a single int beansNum; timestamp is an int here.
        /// </summary>
        [Serializable]
        public class KaDouNumMsg
        {
            public int code;
            public KaDouNum data;
            public string msg;
            public int timestamp;
        }

        [Serializable]
        public class KaDouNum
        {
            public int beansNum;
        }
        #endregion

        #region 邀请界面模块

        /// <summary>
        /// Carries only the two boundary flags and the list, with no total or page number, unlike
        /// the full paging blocks elsewhere in this namespace.
        /// </summary>
        [Serializable]
        public class SendOutRecordData
        {
            public bool isFirstPage;
            public bool isLastPage;
            public SendOutRecordInfo[] list;
        }
        [Serializable]
        public class SendOutRecordInfo
        {
            /// <summary>
            /// A timestamp kept as text, not converted to a DateTime.
            /// </summary>
            public string createTime;
            public int type;
            public int categoryId;
            public int num;
            public int userId;
            /// <summary>
            /// Int state flag; the class does not restrict its values.
            /// </summary>
            public int isReceive;
            public string productName;
            public string message;
            /// <summary>
            /// Fractional amount, held as a double.
            /// </summary>
            public double commission;//佣金
            /// <summary>
            /// A real bool here, while guildLevel next to it is an int.
            /// </summary>
            public bool guildUser;
            public int guildLevel;//等级

        }
        /// <summary>
        /// Envelope whose data holds the paged SendOutRecordData.
        /// </summary>
        [Serializable]
        public class GetSendOutRecordData
        {
            public int code;
            public SendOutRecordData data;
            public string msg;
            public long timestamp;
        }

        #endregion


        #region 金豆个人流水

        /// <summary>
        /// Same two members and types as BackPackData: an int type and a double popularity.
        /// </summary>
        [Serializable]
        public class GetStatisticsData
        {
            public int type;
            public double popularity;
        }

        #endregion

        #region 积分钱包

        /// <summary>
        /// 卡豆积分流水明细
        /// </summary>
        [Serializable]
        public class CarterBeansIntegrationDetails
        {
            /// <summary>
            /// data holds both income and payOut totals and a pageInfo block of line items.
            /// </summary>
            public int code;
            public string msg;
            public CarterBeansIntegrationInfo data;
            public long timestamp;
        }

        [Serializable]
        public class CarterBeansIntegrationInfo
        {
            /// <summary>
            /// The totals sit beside pageInfo, not inside it, so they are separate from the paged
            /// list.
            /// </summary>
            public double income;
            public CarterBeansIntegrationPageInfo pageInfo;
            public double payOut;
        }
        [Serializable]
        public class CarterBeansIntegrationPageInfo
        {
            /// <summary>
            /// One of several classes with an identical paging block (total, list, pageNum,
            /// pageSize, size, start and end rows, pages, neighbour pages, boundary flags and
            /// navigation numbers). Only the element type of list differs, and the classes share no
            /// base, so any change to the paging fields has to be repeated in each of them.
            /// </summary>
            public int total;
            public CarterBeansIntegrationPageList[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            /// <summary>
            /// Array of the page numbers to show in navigation.
            /// </summary>
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }

        /// <summary>
        /// One ledger line: popularity is a double amount, and popularityType, source and type are
        /// separate int codes. Times are kept as strings.
        /// </summary>
        [Serializable]
        public class CarterBeansIntegrationPageList
        {
            public string createTime;
            public int id;
            public double popularity;
            public int popularityType;
            public string reason;
            public string remarks;
            public int source;
            public int type;
            public string updateTime;
            public int userId;
            /// <summary>
            /// Int id alongside userId; the class gives it no further meaning.
            /// </summary>
            public int targetId;
        }

        /// <summary>
        /// 缴纳勋章税
        /// </summary>
        [Serializable]
        public class GetTaxesData
        {
            /// <summary>
            /// 已缴纳人数
            /// </summary>
            public double acquiredCount;
            /// <summary>
            /// 最大免税等级
            /// </summary>
            public int maxUnlockLevel;
            /// <summary>
            /// 全平台勋章详情
            /// </summary>
            public AllMedalMessage allMedalMessage;

            /// <summary>
            /// 我的繁荣度
            /// </summary>
            public double userProsperity;
            /// <summary>
            /// 我的勋章详情
            /// </summary>
            public UserMedalMessage userMedalMessage;
            /// <summary>
            /// 总税额
            /// </summary>
            public double revenueCount;
        }
        /// <summary>
        /// Holds the same three ints as UserMedalMessage, in a different order; JSON binds by name,
        /// so the order has no effect.
        /// </summary>
        [Serializable]
        public class AllMedalMessage
        {
            public int destroyedNot;
            public int destroyedToday;
            public int destroyedCount;
        }
        [Serializable]
        public class UserMedalMessage
        {
            public int destroyedToday;
            public int destroyedCount;
            public int destroyedNot;
        }

        #endregion

        #region 实名认证
        
        /// <summary>
        /// Envelope without a timestamp; data carries the real-name record.
        /// </summary>
        [Serializable]
        public class RealNameInfoMsg
        {
            public int code;
            public string msg;
            public RealNameInfoData data;
        }
        [Serializable]
        public class RealNameInfoData
        {
            public int isSign;
            public string idCardName;
            /// <summary>
            /// Held as a string, so no characters are lost to numeric parsing.
            /// </summary>
            public string idCardNumber;

        }
        #endregion
        
        #region 举报商店数据

        /// <summary>
        /// Envelope with an int timestamp, around a full paging block of MerchantPropData.
        /// </summary>
        [Serializable]
        public class GetMerchantPropData
        {
            public int code;
            public string msg;
            public GetMerchantPropDatas data;
            public int timestamp;
        }
        /// <summary>
        /// Same paging layout as CarterBeansIntegrationPageInfo, with MerchantPropData elements.
        /// </summary>
        [Serializable]
        public class GetMerchantPropDatas
        {
            public int total;
            public MerchantPropData[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }

        /// <summary>
        /// price and commission are floats, while upperLimit, lowerLimit and num are doubles.
        /// isDelete is a bool here but an int in FarmShoppingMallPropData.
        /// </summary>
        [Serializable]
        public class MerchantPropData
        {
            public int id;
            public int type;
            public string productName;
            public string productImage;
            public float price;
            public bool isDelete;
            public double upperLimit;
            public double lowerLimit;
            public float commission;
            public double num;
            
        }
        #endregion

        #region 农场积分购买

        /// <summary>
        /// Envelope with an int timestamp, around a paging block of FarmShoppingMallPropData.
        /// </summary>
        [Serializable]
        public class FarmShoppingMallList
        {
            public int code;
            public string msg;
            public GetFarmShoppingMallDatas data;
            public int timestamp;
        }

        [Serializable]
        public class GetFarmShoppingMallDatas
        {
            public int total;
            public FarmShoppingMallPropData[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }

        /// <summary>
        /// Has the same eleven fields as orderFormInfo, which adds only remainingAmount, so data
        /// can be copied between the two by field name.
        /// </summary>
        [Serializable]
        public class FarmShoppingMallPropData
        {
            public int categoryId; //类型
            public string createTime;
            public string finishTime;
            /// <summary>
            /// String id, unlike the int ids in most other records here.
            /// </summary>
            public string id;
            public int isDelete;
            public double price; //价格
            public int purchasedCount;
            public int status;
            public int totalCount; //数量
            public int type; //类型
            public int userId;
        }
        #endregion

        #region 积分兑换
        /// <summary>
        /// Envelope with a long timestamp, around a paging block of ConversionPropData.
        /// </summary>
        [Serializable]
        public class ConversionItemList
        {
            public int code;
            public string msg;
            public GetConversionDatas data;
            public long timestamp;
        }

        [Serializable]
        public class GetConversionDatas
        {
            public int total;
            public ConversionPropData[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }
        #endregion
        /// <summary>
        /// One exchange entry. Its rule is stored as a JSON string in exchangeRule and turned into
        /// an ExchangeShopRule by the rule property. rate is a float, while leftRate and rightRate
        /// are doubles.
        /// </summary>
        [Serializable]
        public class ConversionPropData
        {
            public int id;
            public string name;
            /// <summary>
            /// leftNo and rightNo are int codes, and leftNum and rightNum are floats; they are
            /// separate from the category ids inside the parsed rule.
            /// </summary>
            public int leftNo;
            public int rightNo;
            public float leftNum;
            public float rightNum;
            public int isDelete;
            public string createTime;
            public string updateTime;
            public float rate;
            public double leftRate;
            public double rightRate;
            /// <summary>
            /// Raw JSON text for the nested rule. It is kept as a string so it passes through the
            /// outer message unchanged; rule parses it.
            /// </summary>
            public string exchangeRule;
            
            /// <summary>
            /// Parses exchangeRule anew on every read and returns a fresh ExchangeShopRule each
            /// time. Edits to the returned object are not written back to exchangeRule, and reading
            /// it in a loop repeats the parse. Being a property, it is skipped by JsonUtility,
            /// which serializes fields only.
            /// </summary>
            public ExchangeShopRule rule
            {
                get
                {
                    // For exchangeRule
                    // {"leftData":[{"categoryId":1,"needNumber":2}],"rightData":[]}, this yields
                    // one left entry with categoryId 1 and needNumber 2, and an empty rightData
                    // array.
                    return JsonUtility.FromJson<ExchangeShopRule>(exchangeRule);
                }
            }
        }
        /// <summary>
        /// leftData entries pair a categoryId with needNumber, and rightData entries pair a
        /// categoryId with count; both amounts are doubles.
        /// </summary>
        [Serializable]
        public class ExchangeShopRule
        {
            public ExchangeShopLeft[] leftData;
            public ExchangeShopRight[] rightData;
        }
        
        [Serializable]
        public class ExchangeShopLeft
        {
            public int categoryId;
            public double needNumber;
        }
        [Serializable]
        public class ExchangeShopRight
        {
            public int categoryId;
            public double count;
        }
        #region 购买记录
        /// <summary>
        /// Envelope whose data is a plain string; timestamp is an int.
        /// </summary>
        [Serializable]
        public class BuyProductFromNpc
        {
            public int code;
            public string msg;
            public string data;
            public int timestamp;
        }
        #endregion
        #region 购买记录
        /// <summary>
        /// 获取订单详情
        /// </summary>
        [Serializable]
        public class orderFormDetails
        {
            /// <summary>
            /// Envelope with a long timestamp, around a paging block of orderFormInfo.
            /// </summary>
            public int code;
            public string msg;
            public orderFormInfoList data;
            public long timestamp;
        }
        [Serializable]
        public class orderFormInfoList
        {
            public int total;
            public orderFormInfo[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }
        /// <summary>
        /// Same fields as FarmShoppingMallPropData plus remainingAmount. totalCount and
        /// purchasedCount are ints, while remainingAmount is a double.
        /// </summary>
        [Serializable]
        public class orderFormInfo
        {
            public int categoryId;
            public string createTime;
            public string finishTime;
            public string id;
            public int isDelete;
            public double price; //价格
            public int purchasedCount;
            public int status;
            public int totalCount; //数量
            public int type;
            public int userId;
            public double remainingAmount;//未发货数量
        }  
        #endregion
        #region 购买记录
        /// <summary>
        /// 获取订单详情
        /// </summary>
        [Serializable]
        public class NormalOrderFormDetails
        {
            /// <summary>
            /// Envelope with a long timestamp, around a paging block of NormalOrderFormInfo.
            /// </summary>
            public int code;
            public string msg;
            public NormalOrderFormInfoList data;
            public long timestamp;
        }
        [Serializable]
        public class NormalOrderFormInfoList
        {
            public int total;
            public NormalOrderFormInfo[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }
        /// <summary>
        /// Holds both an int id and a separate string orderId, whereas orderFormInfo has only a
        /// string id.
        /// </summary>
        [Serializable]
        public class NormalOrderFormInfo
        {
            public int categoryId;
            public int count;
            public string createTime;
            public int id;
            public string orderId;
            public double price;
            public string productImg;
            public string productName;
            public int type;
            public int userId;
  
        }  
        #endregion
        #region 农场模块

        #region 交易数据

        /// <summary>
        /// Counts are ints and maxPrice is a float.
        /// </summary>
        [Serializable]
        public class TransactionData
        {
            /// <summary>
            /// 1小时内交易次数
            /// </summary>
            public int hourNum;
            /// <summary>
            /// 交易最高价
            /// </summary>
            public float maxPrice;
            /// <summary>
            /// 1小时内交易数量
            /// </summary>
            public int num;
        }

        #endregion


        /// <summary>
        /// data is a bare array of CanSaleIndustryListData, not a paged block.
        /// </summary>
        [Serializable]
        public class CanSaleIndustryListMsg
        {
            public int code;
            public string msg;
            public long timestamp;
            public CanSaleIndustryListData[] data;
        }

        [Serializable]
        public class CanSaleIndustryListData
        {
            public int id;
            /// <summary>
            /// These type codes are their own and differ from the 1/2/3 machine coding used by
            /// MachineQuery.type.
            /// </summary>
            public int type; // 1牧机 2草机 3野机
            public double integral;
            /// <summary>
            /// Time kept as a string, next to an int landLevel and a double rate.
            /// </summary>
            public string activationTime;
            public int landLevel;
            public double rate;
        }

        /// <summary>
        /// 商铺数据
        /// </summary>
        [Serializable]
        public class IndustryShopListMsg
        {
            public int code;
            public string msg;
            public long timestamp;
            public IndustryShopListInfo data;
        }

        /// <summary>
        /// Only isLastPage and the list, with no total or page number.
        /// </summary>
        [Serializable]
        public class IndustryShopListInfo
        {
            public bool isLastPage;
            public IndustryShopListData[] list;
        }

        [Serializable]
        public class IndustryShopListData
        {
            /// <summary>
            /// String id, and price is a float, unlike the double price in
            /// FarmShoppingMallPropData.
            /// </summary>
            public string id;
            public int categoryId;
            public float price;
            public string activationTime;
            public double rate;
            public int landLevel;
        }

        /// <summary>
        /// data is a plain int array, and there is no timestamp.
        /// </summary>
        [Serializable]
        public class AllCanSaleIndustry
        {
            public int code;
            public string msg;
            public int[] data;
        }

        /// <summary>
        /// data is an array of GetCompoundData entries, each with an image, a name and an int type.
        /// </summary>
        [Serializable]
        public class GetCompoundInfo
        {
            public int code;
            public string msg;
            public long timestamp;
            public GetCompoundData[] data;
        }

        [Serializable]
        public class GetCompoundData
        {
            public string productImage;
            public string productName;
            public int type;
        }

        /// <summary>
        /// data is an array of MerchantPropInfo, each pairing an int categoryId with a double
        /// popularity.
        /// </summary>
        [Serializable]
        public class GetMerchantProp
        {
            public int code;
            public string msg;
            public long timestamp;
            public MerchantPropInfo[] data;
        }

        [Serializable]
        public class MerchantPropInfo
        {
            public int categoryId;
            public double popularity;
            public string productImage;
            public string productName;
        }


        /// <summary>
        /// data is one GetMerchantPledgeData record, not a list.
        /// </summary>
        [Serializable]
        public class GetMerchantPledge
        {
            public int code;
            public string msg;
            public long timestamp;
            public GetMerchantPledgeData data;
        }

        [Serializable]
        public class GetMerchantPledgeData
        {
            public int id;
            /// <summary>
            /// A string here, while other pledge amounts are numeric (a double in
            /// AssMerchantTimeDataListList, an int in AssMerchantGiveingList), so it has to be
            /// parsed before any arithmetic.
            /// </summary>
            public string pledgeCount;
        }
        #endregion
        #region 授权相关
        
        /// <summary>
        /// Envelope with a long timestamp; data is a bare ProxyListQueryData array.
        /// </summary>
        [Serializable]
        public class ProxyListQuery
        {
            public int code;

            public string msg;

            public long timestamp;

            public ProxyListQueryData[] data;

        }

        [Serializable]
        public class ProxyListQueryData
        {
            /// <summary>
            /// 表格id
            /// </summary>
            public int id;
            /// <summary>
            /// 等级(1岛主 2区长 3div 4总管) 总管查区长  区长查div 岛主查用户
            /// </summary>
            public int level;

            /// <summary>
            /// Display name; userId below is the int key.
            /// </summary>
            public string name;

            public int userId;
            /// <summary>
            /// 头像
            /// </summary>
            public string heardImg;
            /// <summary>
            /// qq号
            /// </summary>
            public string qqNumber;
            /// <summary>
            /// 微信号
            /// </summary>
            public string wxNumber;
            /// <summary>
            /// 繁荣度
            /// </summary>
            public int heat;
        }

        /// <summary>
        /// Envelope with a long timestamp; data is an array of AuthorizationProxyData.
        /// </summary>
        [Serializable]
        public class AuthorizationProxyMsg
        {
            public int code;

            public string msg;

            public long timestamp;

            public AuthorizationProxyData[] data;

        }

        [Serializable]
        public class AuthorizationProxyData
        {
            /// <summary>
            /// Int user id; createTime is kept as a string.
            /// </summary>
            public int userId;
            /// <summary>
            /// 授权时间
            /// </summary>
            public string createTime;
            public string name;
        }
        
        /// <summary>
        /// Envelope with a long timestamp around a single OtherUserInfo.
        /// </summary>
        [Serializable]
        public class GetOtherUserInfo
        {
            public int code;
            public string msg;
            public OtherUserInfo data;
            public long timestamp;
    
        }

        /// <summary>
        /// A subset of profile fields. It uses heardImg where UserData uses headImg, so the two
        /// cannot be filled from the same JSON key.
        /// </summary>
        [Serializable]
        public class OtherUserInfo
        {
            public string heardImg; //头像
            public string name; //昵称
            public int userId; 
            public string personalizedSignature;//签名
            public string personalMessage;  //个人信息
            public string qqNumber;//qq
            public string wxNumber;//微信
        }
        
        /// <summary>
        /// Generic envelope. The subclasses below fix T, for example GetMachineDefs uses
        /// MachineDef[], and inherit code, msg and data without adding fields of their own. It has
        /// no timestamp, unlike many of the hand-written envelopes above.
        /// </summary>
        [Serializable]
        public class CommonMsg<T>
        {
            public int code;
            public string msg;
            /// <summary>
            /// Subclasses that close T over object have no typed payload on the C# side; only code
            /// and msg are typed there.
            /// </summary>
            public T data;
        }
        #endregion
        #region 专属商户
        
        /// <summary>
        /// Envelope with a long timestamp; data is a bare AssMerchantListData array.
        /// </summary>
        [Serializable]
        public class AssMerchantList
        {
            public int code;
            public string msg;
            public long timestamp;
            public AssMerchantListData[] data;
        }

        [Serializable]
        public class AssMerchantListData
        {
            
            /// <summary>
            /// Int amount, while AssMerchantTimeDataListList.pledgeQuantity is a double.
            /// </summary>
            public int count; //质押量
            public string heardImg;
            public string name; //赠予人
            public string qqNumber; 
            public string wxNumber; 
            public int userId; 
        }
        /// <summary>
        /// The reply nests two levels named list: for example, the first entry's time is read as
        /// data.list.list[0].endTime.
        /// </summary>
        [Serializable]
        public class AssMerchantTime
        {
            public int code;
            public AssMerchantTimeData data;
            public string msg;
            public long timestamp;
        }

        [Serializable]
        public class AssMerchantTimeData
        {
            public AssMerchantTimeDataList list;
        }

        [Serializable]
        public class AssMerchantTimeDataList
        {
            public AssMerchantTimeDataListList[] list;
        }

        [Serializable]
        public class AssMerchantTimeDataListList
        {
            public string endTime; //赠予时间
            public double pledgeQuantity; //赠予数量
        }

        /// <summary>
        /// Envelope with a long timestamp, around a paging block of AssMerchantGiveingList.
        /// </summary>
        [Serializable]
        public class AssMerchantGiveing
        {
            public int code;
            public string msg;
            public AssMerchantGiveingData data;
            public long timestamp;
        }
        
        [Serializable]
        public class AssMerchantGiveingData
        {
            public int total;
            public AssMerchantGiveingList[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }

        /// <summary>
        /// Int flags and counts sit next to a double powerValue; times are kept as strings.
        /// </summary>
        [Serializable]
        public class AssMerchantGiveingList
        {
            public string beginTime;
            public string endTime;
            public string createTime;
            public int guildId;
            public string heardImg;
            public int id; //赠予人UUID
            /// <summary>
            /// Int flag; the class does not restrict its values.
            /// </summary>
            public int isAgree; //是否接受
            public int isDelete;
            public int isFree;
            public int level;
            public string name; //赠予人姓名
            public int orderBy;
            public int parentUserId;
            public int pledgeQuantity;//赠予数量
            public double powerValue;//战力
            public int pullNewNum;
            public int queryUserId;
            public int userId;
        }
        #endregion
        #region 分支管理

        /// <summary>
        /// Envelope around GetGuildUserDatasAndProperty.
        /// </summary>
        [Serializable]
        public class GuildUserDataList
        {
            public int code;
            public string msg;
            public GetGuildUserDatasAndProperty data;
            public long timestamp;
        }

        /// <summary>
        /// assets, memberNum and guildName sit beside a full paging block, so member rows are
        /// reached as data.list.list.
        /// </summary>
        [Serializable]
        public class GetGuildUserDatasAndProperty
        {
            public double assets;
            public GetGuildUserDatas list;
            public int memberNum;
            public string guildName;
        }

        [Serializable]
        public class GetGuildUserDatas
        {
            public int total;
            public GuildUserInfo[] list;
            public int pageNum;
            public int pageSize;
            public int size;
            public int startRow;
            public int endRow;
            public int pages;
            public int prePage;
            public int nextPage;
            public bool isFirstPage;
            public bool isLastPage;
            public bool hasPreviousPage;
            public bool hasNextPage;
            public int navigatePages;
            public int[] navigatepageNums;
            public int navigateFirstPage;
            public int navigateLastPage;
        }

        /// <summary>
        /// One member row; id and userId are separate int fields.
        /// </summary>
        [Serializable]
        public class GuildUserInfo
        {
            public string createTime;
            public string heardImg;
            public int id; //总成员id
            public int isNew;
            public int level;
            public string name;
            public double powerValue;
            public int pullNewNum;
            public string qqNumber;
            public int userId;
            public string wxNumber;
        }


        #endregion
        #region 赠予分支
        /// <summary>
        /// Envelope with a long timestamp; data is a bare BeGiveData array.
        /// </summary>
        [Serializable]
        public class BeGiveList
        {
            public int code;
            public string msg;
            public long timestamp;
            public BeGiveData[] data;
        }
        /// <summary>
        /// Shares most of its fields with AssMerchantGiveingList and adds carterBeansNum,
        /// changeNum, qqNumber and wxNumber.
        /// </summary>
        [Serializable]
        public class BeGiveData
        {
            public int carterBeansNum;
            public int changeNum;
            public string createTime;
            public string endTime;
            public string heardImg;
            public int id;
            public int isDelete;
            public int isFree;
            public int level;
            public string name;
            public int pledgeQuantity;
            public double powerValue;
            public int pullNewNum;
            public string qqNumber;
            public int userId;
            public string wxNumber;
        }
        #endregion
        #region 农场模块

        #region 分支管理

        /// <summary>
        /// Envelope with a long timestamp around four float rates.
        /// </summary>
        [Serializable]
        public class GetBusinessRateMsg
        {
            public int code;
            public string msg;
            public long timestamp;
            public GetBusinessRateData data;
        }
        [Serializable]
        public class GetBusinessRateData
        {
            public float topBusinessRate;
            public float goldBusinessRate;
            public float silverBusinessRate;
            public float independentBusinessRate;
        }
        /// <summary>
        /// dayTime is a long, while monthTime and yearTime are ints. Only dayTime has a DateTime
        /// view.
        /// </summary>
        [Serializable]
        public class MerchantMemberInfo
        {
            public long dayTime;
            public int incomeCount;
            public int incomeNum;
            public int monthTime;
            public int payOutCount;
            public int payOutNum;
            public int yearTime;

            /// <summary>
            /// Converts dayTime through ToolFunc.ConvertTimestampToDateTime on every read. Being a
            /// property, it is skipped by JsonUtility, which serializes fields only.
            /// </summary>
            public DateTime dayDateTime
            {
                get { return ToolFunc.ConvertTimestampToDateTime(dayTime); }

            }
        }


        #endregion

        #region 成员分支

        /// <summary>
        /// Envelope with a long timestamp around InvitationsRewardData.
        /// </summary>
        [Serializable]
        public class InvitationsRewardResponse
        {
            public int code;
            public string msg;
            public long timestamp;
            public InvitationsRewardData data;
        }

        /// <summary>
        /// Summary counts sit next to the invitationRewards array; directlyProductivity is the only
        /// double.
        /// </summary>
        [Serializable]
        public class InvitationsRewardData
        {
            public int daliPillCount;
            public int debrisCount;
            public int peopleCount;
            public double directlyProductivity;
            public int cardCount;
            public InvitationsRewardList[] invitationRewards;
        }

        /// <summary>
        /// One reward row; categoryId, type, isReceive and taskId are all int codes.
        /// </summary>
        [Serializable]
        public class InvitationsRewardList
        {
            public int categoryId;
            public string createTime;
            public string heardImg;
            public int id;
            public int managerUserId;
            public string name;
            public string qqNumber;
            public string wxNumber;
            public int userId;
            /// <summary>
            /// 任务类型
            /// </summary>
            public int type;
            /// <summary>
            /// 领取状态
            /// </summary>
            public int isReceive;
            /// <summary>
            /// 任务id
            /// </summary>
            public int taskId;
        }
        #endregion
    
    /// <summary>
    /// A payload without code or msg, declared inside Receive like the rest despite its outer
    /// indentation. Counters mix ints and doubles as each note describes.
    /// </summary>
    [Serializable]
    public class MyFriendData
    {
     public double   accumulateChannelRmb  ; //累计伞下赚
     public double   accumulateDiscipleIngot;//累计直邀赚
     public double   accumulateDiscipleRmb	;//伞下数量
     public double   advertisingReward	;//广告收益
     public double   channelBalance	;//频道余额
     /// <summary>
     /// Three states are encoded in one int, so it cannot be treated as a bool.
     /// </summary>
     public int    channelReward;		//领取奖励状态 0未达标 1未领取 2已领取
     public int    channelTotalCount;//频道贡献
     public int    isChannel	;//是否有频道
     public double   myBalance	;//我的余额
     public int    todayChannelCount;		//今日勋章(伞下勋章数量)
     public double   todayChannelRmb;		//今日累计伞下赚
     public double   todayDiscipleIngot;	//今日累计直邀赚
     public int    todayNewAdd;//今日新增
     public double   todayRmb;		//今日收入
     public int    totalCount;	//累计人数
     public double   trialProfit;//体验收益
    }
    
    /// <summary>
    /// Despite the Msg suffix, it has no code or msg fields; it holds counts and the
    /// myStarFriendPos array.
    /// </summary>
    [Serializable]
    public class MyDirectAndInterFriendMsg
    {

     public int    totalCount;			//一级下总人数
     public int    effectiveCount;		//一级下活跃人数
     public int    notActiveCount	    ;//一级下非活跃人数
     public MyDirectFriendData[]    myStarFriendPos	    ;//一级下数据
    }
    
    /// <summary>
    /// Uses headImg, the same spelling as UserData, not heardImg.
    /// </summary>
    [Serializable]
    public class MyDirectFriendData
    {
        public string   headImg	;//头像
        public string   name	;//昵称
        public double   todayAdvertisementContribute	;//今日广占贡献
        public double   todayDemoContribute	;//今日体验贡献
        public double   todayInvestContribute	;//今日投资贡献
        public double   totalAdvertisementContribute	;//累计广占贡献
        public double   totalDemoContribute	    ;//累计体验贡献
        public double   totalInvestContribute	;//累计投资贡献
        public int    userId	;//id
        
        public int    identity	;//身份
    }
    
    /// <summary>
    /// One detail line: createTime is a string, popularity a double and reason a string.
    /// </summary>
    [Serializable]
    public class DiZiDetailData
    {
        public string createTime      ;//列表时间
        public double  popularity     ;//繁荣度数量
        public string 	reason	         ;//理由    
    }
    
    /// <summary>
    /// The totals sit beside the discipleInfoPos array.
    /// </summary>
    [Serializable]
    public class MyRevenueData
    {
        public DiZiDetailData[]  discipleInfoPos			;//徒弟列表
        public double  todayContribute			;//今日贡献
        public double  totalContribute	    ;		//总贡献
    }
    
        
    #endregion
    
        #region 农场交互

        /// <summary>
        /// Binds CommonMsg's data to a MachineDef array.
        /// </summary>
        [Serializable]
        public class GetMachineDefs: CommonMsg<MachineDef[]>
        {
        }
        /// <summary>
        /// One machine definition. Several values come as a type code paired with an amount
        /// (replenishType/replenishNum, needOpenType/needOpenNum, needLeaseType/needLeaseNum), and
        /// output values come in pairs (outputRatio/outputRatioTwo, outputNumber/outputNumberTwo).
        /// </summary>
        [Serializable]
        public class MachineDef
        {
            public int type; // 1 = '培育机', 2 = '生产机', 3 = '采集机'
            public int landLevel; // 1 = '基础', 2 = '牧', 3 = '草', 4 = '野'
            /// <summary>
            /// A separate 1/2 code, distinct from landLevel above, which takes the 1 to 4 values.
            /// </summary>
            public int landType;  // 1 = '流拍', 2 = '订制'
            public int endDay;    // 时长几天
            public int replenishType;  // 补充【债券或者积分】
            public double replenishNum;// 数量
            public double subcontractNum; // 承包费
            public double outputRatio;//复制比例
            public double outputRatioTwo;//复制比例
            /// <summary>
            /// A type code with no matching amount field in this class.
            /// </summary>
            public int handlingFeeType;
            public int needOpenType;
            public double needOpenNum;
            public double needLeaseNum;
            public int needLeaseType;
            public double maxPhysicalPower;
            public int outputNumber;//一次性产量
            public int outputNumberTwo;//一次性产量
            public double upgradePercentage;
            public double maxIntegral;
            public double referenceIntegral;

            /// <summary>
            /// String keys mapped to double amounts. The indexer throws KeyNotFoundException for an
            /// absent key, while TryGetValue does not.
            /// </summary>
            public Dictionary<string, double> outputMaterials;
            public Dictionary<string, double> upgradeMaterials;
            /// <summary>
            /// Enumerates in ascending int key order: keys inserted as 3, 1, 2 come back as 1, 2,
            /// 3. The indexer throws KeyNotFoundException for an absent key.
            /// </summary>
            public SortedDictionary<int, double> hierarchicalOutputRatios;
        }
        /// <summary>
        /// Binds CommonMsg's data to an array of MachineQueryData.
        /// </summary>
        [Serializable]
        public class MachineQuery: CommonMsg<MachineQueryData[]>
        {
        }
        [Serializable]
        public class MachineQueryData
        {
            public int id; //唯一id
            public int type; //机器类型: 1培育机 2生产机 3采集机
            public double integral; //积分总量
            public int landLevel; //土地等级: 1基础 2牧 3草 4野
            public int landType; // 1 = '流拍', 2 = '订制'
            /// <summary>
            /// A field left at its default 0, for example because the key was absent, matches
            /// neither of the two coded values.
            /// </summary>
            public int isLock; //是否锁住： 1未解锁 2: 已解锁
            /// <summary>
            /// Raw stored value; SpreadTimeDate below converts it.
            /// </summary>
            public long spreadTime; //生产时间
            public double outputCount; //产量
            public double referenceCount; //产量能量
            public double outputRatio; // 复制比例
            public double outputRatioTwo; // 复制比例
            public string createTime;
            public double maxIntegral;
            public int itemsType;
            /// <summary>
            /// A float here but a double in MachineDef.
            /// </summary>
            public float upgradePercentage;

            /// <summary>
            /// endTime is a float and endDate a string, so they carry different forms of the lease
            /// end.
            /// </summary>
            public float endTime;//租赁时长
            public string endDate;//到期时间
            public float subcontractNum;//承包费用
            public int advertisementCount;//广告数
            /// <summary>
            /// Recomputed through ToolFunc.ConvertTimestampToDateTime on each read and skipped by
            /// JsonUtility, which serializes fields only.
            /// </summary>
            public DateTime SpreadTimeDate => ToolFunc.ConvertTimestampToDateTime(spreadTime);
        }
        /// <summary>
        /// The payload is declared as object, so callers read only code and msg from it.
        /// </summary>
        [Serializable]//解锁
        public class MachineUnlock: CommonMsg<object>
        {
        }
        [Serializable]//增加租金
        public class MachineAddStamina : CommonMsg<object> {
        }
        /// <summary>
        /// Binds data to MachineHarvestData.
        /// </summary>
        [Serializable]//采集产量
        public class MachineHarvest: CommonMsg<MachineHarvestData>
        {
        }
        [Serializable]
        public class MachineHarvestData
        {
            /// <summary>
            /// A float, while MachineQueryData.integral is a double.
            /// </summary>
            public float integral;
        }
        [Serializable]//收集同级
        public class MachineHarvestAllByLevel: CommonMsg<MachineHarvestAllByLevelData>
        {
        }
        [Serializable]
        public class MachineHarvestAllByLevelData
        {
            public float integral;
        }
        /// <summary>
        /// Has no fields and no CommonMsg base, so parsing into it keeps no values, not even code
        /// or msg.
        /// </summary>
        [Serializable]//产量转换
        public class MachineTransition
        {
           
        }
        [Serializable]//机器续租
        public class MachineRenewal: CommonMsg<object>
        {
         
        }

        /// <summary>
        /// Two arrays: offered tiers in vipMessage and the user's current state in userMessage,
        /// matched by the vipGrade and vipType pair.
        /// </summary>
        [Serializable]//督导信息
        public class InspectorInfo
        {
            public InspectorMessage[] vipMessage;//vip列表
            public InspectorUserInfo[] userMessage;//用户已开通的vip数据
        }
        [Serializable]//vip列表
        public class InspectorMessage
        {
            public int vipGrade;
            public int vipType;
            public double vipOutputRatio;
            public int vipDay;
            /// <summary>
            /// consumeItems is an int type code and consumeCount a double amount.
            /// </summary>
            public int consumeItems;//购买消耗
            public double consumeCount;//购买消耗数量
           
        }
        /// <summary>
        /// Holds two long time fields; endDateTime below reads endDate only, never endTime.
        /// </summary>
        [Serializable]//已开通的vip数据
        public class InspectorUserInfo
        {
            public int vipGrade;
            public int vipType;//0未开通 1,开通
            public long endTime; //到日期一列截止日期时间戳
            public long endDate;//时间戳
            /// <summary>
            /// Converts endDate through ToolFunc on each read; it is a property, so JsonUtility
            /// does not serialize it.
            /// </summary>
            public DateTime endDateTime => ToolFunc.ConvertTimestampToDateTime(endDate);
        }
        [Serializable]//解锁督导
        public class UnlockInspector: CommonMsg<object>
        {
        }
        /// <summary>
        /// Image and name strings only, with no count or id.
        /// </summary>
        [Serializable]//开启红包
        public class OpenLuckyGift
        {
            public string productImage;
            public string productName;
        }
        /// <summary>
        /// Totals and profile strings sit beside the dispatchRewardPos array of DispatchTask.
        /// </summary>
        [Serializable]
        public class DispatchInfo
        {
            public double accumulatedCash;
            public double accumulatedGame;
            public string heardImg;
            public string name;
            public double popularity;
            public DispatchTask[] dispatchRewardPos;
        }

        /// <summary>
        /// Each task nests its own dispatchPos array, so a line item is reached as
        /// dispatchRewardPos[i].dispatchPos[j]. isReceive and isReward are separate int flags.
        /// </summary>
        [Serializable]
        public class DispatchTask
        {
            public double cashReward;
            public DispatchTaskList[] dispatchPos;
            public double gameReward;
            public int id;
            public int isReceive;
            public int isReward;
            public string name;
        }

        /// <summary>
        /// Three ints: count, num and type; the class gives them no further relation.
        /// </summary>
        [Serializable]
        public class DispatchTaskList
        {
            public int count;
            public int num;
            public int type;
        }

        #endregion

        #region 每日签到
        /// <summary>
        /// 每日任务数据
        /// </summary>
        [Serializable]
        public class QuestAchievement: CommonMsg<QuestAchievementData[]>
        {
      
        }
        /// <summary>
        /// Progress row: count is a double and finishCount an int, with a separate typeId and type.
        /// </summary>
        [Serializable]
        public  class QuestAchievementData
        {
            public int conditionOne;
            public double count;
            public int finishCount;
            public int id;
            public int type;
            public int isReceive;
            public string taskName;
            public int typeId;
        }
        /// <summary>
        /// 每日任务数据
        /// </summary>
        [Serializable]
        public class QuestTimeLimited: CommonMsg<QuestTimeLimitedData>
        {
      
        }
        /// <summary>
        /// popularity is a string here, while other classes hold popularity as a double. endTime is
        /// a long.
        /// </summary>
        [Serializable]
        public  class QuestTimeLimitedData
        {
            public double accumulatedGains;
            public long endTime;
            public string heardImg;
            public string name;
            public string popularity;
            public double prizeMoney;
            public QuestTimeLimitedDataQuestItem[] timeLimitedPos;
        }

        /// <summary>
        /// Holds two conditions and two finish counts (finishCount and finishCountTwo).
        /// </summary>
        [Serializable]
        public  class QuestTimeLimitedDataQuestItem
        {
            public int conditionOne;
            public int conditionTwo;
            public double count;
            public int finishCount;
            public int finishCountTwo;
            public int id;
            public int isReceive;
            public string taskName;
            public int typeId;
        }

        /// <summary>
        /// Binds data to QuestWelfareData.
        /// </summary>
        [Serializable]
        public class QuestWelfare: CommonMsg<QuestWelfareData>
        {
        }
        [Serializable]
        public  class QuestWelfareData
        {
            public int allCount;
            public string  heardImg;
            public int lightUp;
            public  string name;
            public QuestWelfareDataQuestItem[] achievementPos;
        }
        /// <summary>
        /// Same fields as QuestAchievementData except type.
        /// </summary>
        [Serializable]
        public  class QuestWelfareDataQuestItem
        {
            public int conditionOne;
            public double count;
            public int finishCount;
            public int id;
            public int isReceive;
            public string taskName;
            public int typeId;
        }
       /// <summary>
       /// The payload is declared as object, so only code and msg are typed.
       /// </summary>
       [Serializable]//领取任务奖励
        public class QuestClaimReward: CommonMsg<object>
        {
            
        }

        #endregion
        #region 兑换

        /// <summary>
        /// Binds data to ExchangeQueryData.
        /// </summary>
        [Serializable]
        public class ExchangeQuery:CommonMsg<ExchangeQueryData>
        {
            
        }
        
        [Serializable]
        public class ExchangeQueryData
        {
            /// <summary>
            /// 余额
            /// </summary>
            public double balance;
            /// <summary>
            /// 列表
            /// </summary>
            public ExchangeQueryDataItem[] balanceExchanges;
        }
        /// <summary>
        /// Each option pairs a double balance with an int count and id.
        /// </summary>
        [Serializable]
        public class ExchangeQueryDataItem
        {
            /// <summary>
            /// 余额
            /// </summary>
            public double balance;
            /// <summary>
            /// 数量
            /// </summary>
            public int count;
            /// <summary>
            /// id
            /// </summary>
            public int id;
        }
        /// <summary>
        /// The payload is declared as object, so only code and msg are typed.
        /// </summary>
        [Serializable]
        public class ExchangeForSilver: CommonMsg<object>
        {
            
        }

        #endregion
        #region 签到
        /// <summary>
        /// 签到
        /// </summary>
        [Serializable]
        public class SignData
        {
            /// <summary>
            /// Three ints; isSign follows the same int-flag style as elsewhere.
            /// </summary>
            public int count;
            public int isSign;
            public int signCount;
        }

        #endregion
        #region 可提取奖励数

        /// <summary>
        /// Three double totals and an int type code, as described in the field notes.
        /// </summary>
        [Serializable]
        public class CastCanCollectInfo
        {
            /// <summary>
            /// 可领取的积分
            /// </summary>
            public double canBeCollected;
            /// <summary>
            /// 待领取的积分
            /// </summary>
            public double toBeCollected;
            /// <summary>
            /// 已领取的积分
            /// </summary>
            public double totalCollected;
            /// <summary>
            /// 类型, 1-投资,2-广告,3-体验
            /// </summary>
            public int type;
        }

        #endregion

        #region 公告
        /// <summary>
        /// Only total and list, with no page numbers or boundary flags.
        /// </summary>
        [Serializable]
        public class GetNoticeData
        {
            public int total; //总数量
            public GetNoticeList[] list;
        }

        [Serializable]
        public class GetNoticeList
        {
            /// <summary>
            /// A long here, where most other records keep createTime as a string; createDateTime
            /// converts it.
            /// </summary>
            public long createTime;
            public string createUserImg;
            public string createUserName;
            public string crossAddr;
            public string description;
            public int hitsNumber;
            public int id;
            public string img;
            /// <summary>
            /// isTop, noticeType, noticeTypeSecondary and status are int codes;
            /// noticeTypeSecondaryName carries the readable name beside its code.
            /// </summary>
            public int isTop;
            public int noticeType;
            public int noticeTypeSecondary;
            public string noticeTypeSecondaryName;
            public int status;
            public string title;

            /// <summary>
            /// Converts createTime through ToolFunc on every read; as a property, it is not
            /// serialized by JsonUtility.
            /// </summary>
            public DateTime createDateTime => ToolFunc.ConvertTimestampToDateTime(createTime);
            
        }

        /// <summary>
        /// Category id plus an image and a name string.
        /// </summary>
        [Serializable]
        public class GetNoticePos
        {
            public int categoryId;
            public string productImg;
            public string productName;
        }

        #endregion

        #region 精致屋

        #region 我的邀请

        /// <summary>
        /// invitationCount sits beside starRankingPoList, an array of RankData.
        /// </summary>
        [Serializable]
        public class InviteRankInfo
        {
            public int invitationCount; //邀请数量

            public RankData[] starRankingPoList;
        }

        /// <summary>
        /// Shared row type for InviteRankInfo and IncomeRankInfo; count is a double and userId an
        /// int.
        /// </summary>
        [Serializable]
        public class RankData
        {
            public double count;
            public string heardImg;
            public string name;
            public int userId;
        }

        #endregion

        #region 收入排行

        /// <summary>
        /// Reuses RankData under a different array key, incomeInfoChartsPos.
        /// </summary>
        [Serializable]
        public class IncomeRankInfo
        {
            public double incomeCount; //个人收入总量

            public RankData[] incomeInfoChartsPos;
        }

        #endregion

        #region 新手引导

        /// <summary>
        /// A bare payload with one int. Unlike FirstLoginData.state, which is a bool, this state is
        /// an int.
        /// </summary>
        [Serializable]
        public class GetOrSaveGuideStep
        {
            public int state;
        }

        #endregion

        #endregion
    }

}
