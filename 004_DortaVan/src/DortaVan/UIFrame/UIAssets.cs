/*
 * Gives the rest of the UI code one static entry point per panel. Each Hdm_ property passes one
 * public static view field by reference, together with that panel's string key, to BindUIBehavior,
 * and returns the UIDisplayBehavior and typed view that the call yields. Those fields are the only
 * state here. Because they are passed by ref, whatever is stored in a field is what the next read
 * of the same property passes back in, and code elsewhere may also read or overwrite the fields
 * directly. Nothing in this class requires one panel to be read before another.
 */
namespace DortaVan.UIFrame
{
    /// <summary>
    /// Holds no instance state. The class itself is not declared static, but every member is
    /// static, so callers write UIAssets.Hdm_Name and never create an instance.
    /// </summary>
    public class UIAssets
    {
        /// 关于我们面板视图自动化生成代码
        public static AutoAboutUsView _autoaboutusview;
        /// <summary>
        /// Every panel property has this shape. The key is the view type name without its leading
        /// Auto, and the property name is Hdm_ plus that key. For AutoAboutUsView that gives
        /// "AboutUsView" and Hdm_AboutUsView, so a panel can be found from any one of its names.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoAboutUsView autoAboutUsView )  Hdm_AboutUsView
        {
            // The getter keeps nothing of its own. Each read makes a new BindUIBehavior call, so
            // two reads in a row mean two calls, and only the ref field carries anything from one
            // read to the next.
            get
            {
                // Passing the field with ref lets the callee read the current value of
                // _autoaboutusview and replace it. Any assignment made there is seen by every
                // later reader of the public field. The returned tuple is passed through
                // unchanged.
                return HDMUI.UI.BindUIBehavior(ref _autoaboutusview, "AboutUsView");                
            }
        }
        
        /// 注销账号面板视图自动化生成代码
        public static AutoAccountDelView _autoaccountdelview;
        /// <summary>
        /// The tuple element names are only a convenience for the caller. Deconstruction goes by
        /// position, so var (behavior, view) = UIAssets.Hdm_AccountDelView puts the display
        /// behavior in behavior and the AutoAccountDelView in view.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoAccountDelView autoAccountDelView )  Hdm_AccountDelView
        {
            get
            {
                // The key is a plain string literal, so renaming AutoAccountDelView or this
                // property with a refactoring tool leaves "AccountDelView" as it is. A mismatch or
                // a typo still compiles and only shows up when the binding runs.
                return HDMUI.UI.BindUIBehavior(ref _autoaccountdelview, "AccountDelView");                
            }
        }
        
        /// 账号设置面板视图自动化生成代码
        public static AutoAccountSetView _autoaccountsetview;
        /// <summary>
        /// Each panel has its own static field, so the account-setting view and the
        /// account-deletion view above share no state, even though both concern the account.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoAccountSetView autoAccountSetView )  Hdm_AccountSetView
        {
            get
            {
                // The key "AccountSetView" is the part of the property name after Hdm_, a rule
                // that every entry in this class keeps.
                return HDMUI.UI.BindUIBehavior(ref _autoaccountsetview, "AccountSetView");                
            }
        }
        
        /// 激活查看面板视图自动化生成代码
        public static AutoActivateInspectorView _autoactivateinspectorview;
        /// <summary>
        /// The field name is the full type name lowercased, with an underscore in front:
        /// AutoActivateInspectorView becomes _autoactivateinspectorview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoActivateInspectorView autoActivateInspectorView )  Hdm_ActivateInspectorView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoactivateinspectorview, "ActivateInspectorView");                
            }
        }
        
        /// 添加社区面板视图自动化生成代码
        public static AutoAddCommunityView _autoaddcommunityview;
        /// <summary>
        /// The tuple's second element is declared as AutoAddCommunityView rather than a shared base
        /// type. Reading Hdm_AddCommunityView.autoAddCommunityView therefore gives the typed view
        /// with no cast.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoAddCommunityView autoAddCommunityView )  Hdm_AddCommunityView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoaddcommunityview, "AddCommunityView");                
            }
        }
        
        /// 自动连接点击提示面板视图自动化生成代码
        public static AutoAutoConnectTip _autoautoconnecttip;
        /// <summary>
        /// A worked case of the naming rule. AutoAutoConnectTip loses only its first Auto, so the
        /// key is "AutoConnectTip" and the property is Hdm_AutoConnectTip. Stripping every Auto
        /// would give "ConnectTip" and break the pattern.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoAutoConnectTip autoAutoConnectTip )  Hdm_AutoConnectTip
        {
            get
            {
                // The field _autoautoconnecttip keeps both Autos because it is the whole type name
                // lowercased.
                return HDMUI.UI.BindUIBehavior(ref _autoautoconnecttip, "AutoConnectTip");                
            }
        }
        
        /// 背包面板视图自动化生成代码
        public static AutoBagView _autobagview;
        /// <summary>
        /// Code that assigns the public field _autobagview directly changes what the next read of
        /// Hdm_BagView hands to BindUIBehavior.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBagView autoBagView )  Hdm_BagView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobagview, "BagView");                
            }
        }
        
        /// 成为商家面板视图自动化生成代码
        public static AutoBecomeMerchatView _autobecomemerchatview;
        /// <summary>
        /// The names are used as they stand. Type, field, property and key all spell Merchat, so a
        /// search for "BecomeMerchatView" finds every part of this entry.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBecomeMerchatView autoBecomeMerchatView )  Hdm_BecomeMerchatView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobecomemerchatview, "BecomeMerchatView");                
            }
        }
        
        /// 绑定手机面板视图自动化生成代码
        public static AutoBindPhoneView _autobindphoneview;
        /// <summary>
        /// The leading Bind in "BindPhoneView" is part of the panel's name and is unrelated to the
        /// BindUIBehavior call.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBindPhoneView autoBindPhoneView )  Hdm_BindPhoneView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobindphoneview, "BindPhoneView");                
            }
        }
        
        /// 绑定支付宝面板视图自动化生成代码
        public static AutoBindZFBView _autobindzfbview;
        /// <summary>
        /// The phone-binding and ZFB-binding panels keep separate fields, so whatever is stored for
        /// one has no effect on the other.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBindZFBView autoBindZFBView )  Hdm_BindZFBView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobindzfbview, "BindZFBView");                
            }
        }
        
        /// 应定书详情面板视图自动化生成代码
        public static AutoBookInfoView _autobookinfoview;
        /// <summary>
        /// Hdm_BookInfoView and Hdm_BookView are two entries with two fields, and neither property
        /// ever reads the other's field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBookInfoView autoBookInfoView )  Hdm_BookInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobookinfoview, "BookInfoView");                
            }
        }
        
        /// 应定书面板视图自动化生成代码
        public static AutoBookView _autobookview;
        /// <summary>
        /// Keys are passed as exact strings, so "BookView" and "BookInfoView" are different keys
        /// even though one begins with part of the other.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBookView autoBookView )  Hdm_BookView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobookview, "BookView");                
            }
        }
        
        /// 捕捉面板视图自动化生成代码
        public static AutoBuZhuangView _autobuzhuangview;
        /// <summary>
        /// The tuple's second element here is named autoBuZhuangView, which is the type name with
        /// its first letter lowercased, as in every entry.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBuZhuangView autoBuZhuangView )  Hdm_BuZhuangView
        {
            get
            {
                // BuZhuangView sorts ahead of Building_HUD because the entries follow ordinal key
                // order, where the uppercase Z (0x5A) comes before the lowercase i (0x69).
                return HDMUI.UI.BindUIBehavior(ref _autobuzhuangview, "BuZhuangView");                
            }
        }
        
        /// Building_HUD面板视图自动化生成代码
        public static AutoBuilding_HUD _autobuilding_hud;
        /// <summary>
        /// The underscore in the type name carries through unchanged: AutoBuilding_HUD gives key
        /// "Building_HUD", field _autobuilding_hud and property Hdm_Building_HUD. Unlike most keys
        /// here, it has no View, PopUp or Panel ending.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBuilding_HUD autoBuilding_HUD )  Hdm_Building_HUD
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobuilding_hud, "Building_HUD");                
            }
        }
        
        /// 买方总信息面板视图自动化生成代码
        public static AutoBuyInfoView _autobuyinfoview;
        /// <summary>
        /// Key "BuyInfoView". Hdm_SaleInfoView further down uses a separate field, so the two
        /// panels share nothing through this class.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoBuyInfoView autoBuyInfoView )  Hdm_BuyInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autobuyinfoview, "BuyInfoView");                
            }
        }
        
        /// 联系铸造师面板视图自动化生成代码
        public static AutoCallIconsmithView _autocalliconsmithview;
        /// <summary>
        /// As with every entry, the view comes back typed as its own class, here
        /// AutoCallIconsmithView, inside the returned tuple.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoCallIconsmithView autoCallIconsmithView )  Hdm_CallIconsmithView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autocalliconsmithview, "CallIconsmithView");                
            }
        }
        
        /// 铸造_铸造押金面板视图自动化生成代码
        public static AutoCastDepositView _autocastdepositview;
        /// <summary>
        /// CastDepositView, CastDesView and CastingHouseView each own a field, so reading one of
        /// these properties never returns another's view.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoCastDepositView autoCastDepositView )  Hdm_CastDepositView
        {
            get
            {
                // "CastDepositView" sorts before "CastDesView" because, after the shared "CastDe",
                // p comes before s.
                return HDMUI.UI.BindUIBehavior(ref _autocastdepositview, "CastDepositView");                
            }
        }
        
        /// 铸造信息面板视图自动化生成代码
        public static AutoCastDesView _autocastdesview;
        /// <summary>
        /// _autocastdesview is passed by ref on each read, so a value stored in it during one read
        /// is the value the next read sends back in.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoCastDesView autoCastDesView )  Hdm_CastDesView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autocastdesview, "CastDesView");                
            }
        }
        
        /// 铸造屋面板视图自动化生成代码
        public static AutoCastingHouseView _autocastinghouseview;
        /// <summary>
        /// "CastingHouseView" follows "CastDesView" because the uppercase D sorts before the
        /// lowercase i at the first point where the two keys differ.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoCastingHouseView autoCastingHouseView )  Hdm_CastingHouseView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autocastinghouseview, "CastingHouseView");                
            }
        }
        
        /// 更改昵称面板视图自动化生成代码
        public static AutoChangeNamePopUp _autochangenamepopup;
        /// <summary>
        /// ChangeNamePopUp ends in PopUp rather than View. The key still copies the type name
        /// exactly, suffix included.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoChangeNamePopUp autoChangeNamePopUp )  Hdm_ChangeNamePopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autochangenamepopup, "ChangeNamePopUp");                
            }
        }
        
        /// 修改号码面板视图自动化生成代码
        public static AutoChangeNumView _autochangenumview;
        /// <summary>
        /// "ChangeNamePopUp" comes before "ChangeNumView" because the keys first differ at a versus
        /// u.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoChangeNumView autoChangeNumView )  Hdm_ChangeNumView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autochangenumview, "ChangeNumView");                
            }
        }
        
        /// 更改微信或QQ面板视图自动化生成代码
        public static AutoChangeQQWXPopUp _autochangeqqwxpopup;
        /// <summary>
        /// Key "ChangeQQWXPopUp". The run of capitals is copied exactly into the key and the tuple
        /// name, while the field lowercases it to _autochangeqqwxpopup.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoChangeQQWXPopUp autoChangeQQWXPopUp )  Hdm_ChangeQQWXPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autochangeqqwxpopup, "ChangeQQWXPopUp");                
            }
        }
        
        /// 聊天面板视图自动化生成代码
        public static AutoChatView _autochatview;
        /// <summary>
        /// Key "ChatView". It sorts after the Change entries because n comes before t at the fourth
        /// letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoChatView autoChatView )  Hdm_ChatView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autochatview, "ChatView");                
            }
        }
        
        /// 密码检查面板视图自动化生成代码
        public static AutoCheckPayPasswordView _autocheckpaypasswordview;
        /// <summary>
        /// The password-check panel is bound through _autocheckpaypasswordview. The input and set
        /// password panels further down use fields of their own.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoCheckPayPasswordView autoCheckPayPasswordView )  Hdm_CheckPayPasswordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autocheckpaypasswordview, "CheckPayPasswordView");                
            }
        }
        
        /// 成就任务面板视图自动化生成代码
        public static AutoChengJiuQuestView _autochengjiuquestview;
        /// <summary>
        /// Key "ChengJiuQuestView". It shares only the Quest ending with QuestView and
        /// XianShiQuestView, and has its own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoChengJiuQuestView autoChengJiuQuestView )  Hdm_ChengJiuQuestView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autochengjiuquestview, "ChengJiuQuestView");                
            }
        }
        
        /// 点击特效面板视图自动化生成代码
        public static AutoClickEffectView _autoclickeffectview;
        /// <summary>
        /// Key "ClickEffectView". Any read passes whatever _autoclickeffectview currently holds,
        /// including its default value if nothing has assigned it.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoClickEffectView autoClickEffectView )  Hdm_ClickEffectView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoclickeffectview, "ClickEffectView");                
            }
        }
        
        /// 数据折线图面板视图自动化生成代码
        public static AutoDataTrendsView _autodatatrendsview;
        /// <summary>
        /// The getter body is one expression, so there is nowhere to add checks on the returned
        /// tuple. A caller that needs a non-null view has to check it after reading.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDataTrendsView autoDataTrendsView )  Hdm_DataTrendsView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodatatrendsview, "DataTrendsView");                
            }
        }
        
        /// 帝子详情面板视图自动化生成代码
        public static AutoDiZiDetailView _autodizidetailview;
        /// <summary>
        /// DiZiDetailView and DiZiRulesView are two independent entries, keyed "DiZiDetailView" and
        /// "DiZiRulesView".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDiZiDetailView autoDiZiDetailView )  Hdm_DiZiDetailView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodizidetailview, "DiZiDetailView");                
            }
        }
        
        /// 帝子规则面板视图自动化生成代码
        public static AutoDiZiRulesView _autodizirulesview;
        /// <summary>
        /// "DiZiRulesView" sorts before "DispatchRewardView" because the uppercase Z comes before
        /// the lowercase s in ordinal order.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDiZiRulesView autoDiZiRulesView )  Hdm_DiZiRulesView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodizirulesview, "DiZiRulesView");                
            }
        }
        
        /// 派遣预览面板视图自动化生成代码
        public static AutoDispatchRewardView _autodispatchrewardview;
        /// <summary>
        /// Key "DispatchRewardView". Reward panels such as GeneralRewardView and
        /// InvitationsRewardView are bound separately.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDispatchRewardView autoDispatchRewardView )  Hdm_DispatchRewardView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodispatchrewardview, "DispatchRewardView");                
            }
        }
        
        /// 分销规则介绍面板视图自动化生成代码
        public static AutoDistributionControlView _autodistributioncontrolview;
        /// <summary>
        /// "DistributionControlView" precedes "DistributionView" because C comes before V once the
        /// shared "Distribution" prefix ends.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDistributionControlView autoDistributionControlView )  Hdm_DistributionControlView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodistributioncontrolview, "DistributionControlView");                
            }
        }
        
        /// 分销面板视图自动化生成代码
        public static AutoDistributionView _autodistributionview;
        /// <summary>
        /// Key "DistributionView", field _autodistributionview. A new entry is placed by this same
        /// ordinal comparison.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoDistributionView autoDistributionView )  Hdm_DistributionView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autodistributionview, "DistributionView");                
            }
        }
        
        /// 编辑资料面板视图自动化生成代码
        public static AutoEditDataView _autoeditdataview;
        /// <summary>
        /// Key "EditDataView". The tuple's first element is always the UIDisplayBehavior, never the
        /// view.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoEditDataView autoEditDataView )  Hdm_EditDataView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoeditdataview, "EditDataView");                
            }
        }
        
        /// 委托买入面板视图自动化生成代码
        public static AutoEntrustBuyView _autoentrustbuyview;
        /// <summary>
        /// Key "EntrustBuyView". The order-detail panel reached through Hdm_OrderView has its own
        /// field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoEntrustBuyView autoEntrustBuyView )  Hdm_EntrustBuyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoentrustbuyview, "EntrustBuyView");                
            }
        }
        
        /// 兑换信息面板视图自动化生成代码
        public static AutoExchangeInfoView _autoexchangeinfoview;
        public static (UIDisplayBehavior displayBehavior, AutoExchangeInfoView autoExchangeInfoView )  Hdm_ExchangeInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoexchangeinfoview, "ExchangeInfoView");                
            }
        }
        
        /// 兑换二级小弹窗面板视图自动化生成代码
        public static AutoExchangePopUpView _autoexchangepopupview;
        /// <summary>
        /// Key "ExchangePopUpView". The shape matches WithdrawPopUpView near the end, but the two
        /// share no state.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoExchangePopUpView autoExchangePopUpView )  Hdm_ExchangePopUpView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoexchangepopupview, "ExchangePopUpView");                
            }
        }
        
        /// 反馈面板视图自动化生成代码
        public static AutoFeedbackView _autofeedbackview;
        /// <summary>
        /// Key "FeedbackView". As in every getter, the ref argument is a field of exactly this
        /// entry's view type.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoFeedbackView autoFeedbackView )  Hdm_FeedbackView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autofeedbackview, "FeedbackView");                
            }
        }
        
        /// 铸造终期面板视图自动化生成代码
        public static AutoFinalPanel _autofinalpanel;
        /// <summary>
        /// FinalPanel ends in Panel. The key "FinalPanel" is still the type name minus Auto.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoFinalPanel autoFinalPanel )  Hdm_FinalPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autofinalpanel, "FinalPanel");                
            }
        }
        
        /// 修改密码视图自动化生成代码
        public static AutoFixPasswordView _autofixpasswordview;
        /// <summary>
        /// Key "FixPasswordView". It sorts after "FinalPanel" because n comes before x at the third
        /// letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoFixPasswordView autoFixPasswordView )  Hdm_FixPasswordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autofixpasswordview, "FixPasswordView");                
            }
        }
        
        /// 募友面板视图自动化生成代码
        public static AutoFriendView _autofriendview;
        /// <summary>
        /// Key "FriendView". StarFriendView further down is a different type with its own key and
        /// field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoFriendView autoFriendView )  Hdm_FriendView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autofriendview, "FriendView");                
            }
        }
        
        /// 挖矿失败面板视图自动化生成代码
        public static AutoGameFailedPanel _autogamefailedpanel;
        /// <summary>
        /// The failure and success panels are two entries. Each read passes only its own field by
        /// ref.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGameFailedPanel autoGameFailedPanel )  Hdm_GameFailedPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogamefailedpanel, "GameFailedPanel");                
            }
        }
        
        /// 挖矿成功面板视图自动化生成代码
        public static AutoGameSuccessPanel _autogamesuccesspanel;
        /// <summary>
        /// Key "GameSuccessPanel". Ordinal order puts it between "GameFailedPanel" and
        /// "GameTipPopUp" (F, S, T).
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGameSuccessPanel autoGameSuccessPanel )  Hdm_GameSuccessPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogamesuccesspanel, "GameSuccessPanel");                
            }
        }
        
        /// 反馈弹窗提示视图自动化生成代码
        public static AutoGameTipPopUp _autogametippopup;
        /// <summary>
        /// The key "GameTipPopUp" is distinct from "TipPopUp" further down, because keys are
        /// compared as whole strings here.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGameTipPopUp autoGameTipPopUp )  Hdm_GameTipPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogametippopup, "GameTipPopUp");                
            }
        }
        
        /// 通用领取奖励面板视图自动化生成代码
        public static AutoGeneralRewardView _autogeneralrewardview;
        /// <summary>
        /// Key "GeneralRewardView", bound through _autogeneralrewardview like every other entry.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGeneralRewardView autoGeneralRewardView )  Hdm_GeneralRewardView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogeneralrewardview, "GeneralRewardView");                
            }
        }
        
        /// 转入详情页面视图自动化生成代码
        public static AutoGetOtherTransferView _autogetothertransferview;
        /// <summary>
        /// "GetOtherTransferView" sorts before "GongZhongHaoView" because e comes before o at the
        /// second letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGetOtherTransferView autoGetOtherTransferView )  Hdm_GetOtherTransferView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogetothertransferview, "GetOtherTransferView");                
            }
        }
        
        /// 公众号面板视图自动化生成代码
        public static AutoGongZhongHaoView _autogongzhonghaoview;
        /// <summary>
        /// Key "GongZhongHaoView". The camel-cased words are copied into the key exactly as in the
        /// type name.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGongZhongHaoView autoGongZhongHaoView )  Hdm_GongZhongHaoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autogongzhonghaoview, "GongZhongHaoView");                
            }
        }
        
        /// 点击上层面板视图自动化生成代码
        public static AutoGuideClickView _autoguideclickview;
        /// <summary>
        /// "GuideClickView" comes before "GuideView" because C sorts before V after the shared
        /// "Guide".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGuideClickView autoGuideClickView )  Hdm_GuideClickView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoguideclickview, "GuideClickView");                
            }
        }
        
        /// 引导面板视图自动化生成代码
        public static AutoGuideView _autoguideview;
        /// <summary>
        /// Key "GuideView". Its field is independent of _autoguideclickview, so the two guide
        /// panels can be bound one after the other without affecting each other.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoGuideView autoGuideView )  Hdm_GuideView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoguideview, "GuideView");                
            }
        }
        
        /// 赠送黑豆二次确认视图自动化生成代码
        public static AutoHeiDouGiveSureView _autoheidougivesureview;
        /// <summary>
        /// The confirmation panel sorts ahead of the panel it confirms: "HeiDouGiveSureView"
        /// precedes "HeiDouGiveView" because S comes before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoHeiDouGiveSureView autoHeiDouGiveSureView )  Hdm_HeiDouGiveSureView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoheidougivesureview, "HeiDouGiveSureView");                
            }
        }
        
        /// 赠送黑豆面板视图自动化生成代码
        public static AutoHeiDouGiveView _autoheidougiveview;
        /// <summary>
        /// Key "HeiDouGiveView". Reading it does not touch _autoheidougivesureview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoHeiDouGiveView autoHeiDouGiveView )  Hdm_HeiDouGiveView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoheidougiveview, "HeiDouGiveView");                
            }
        }
        
        /// 输入框面板视图自动化生成代码
        public static AutoInputPanel _autoinputpanel;
        /// <summary>
        /// Key "InputPanel". It comes before "InputPayPasswordView" because n sorts before y.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoInputPanel autoInputPanel )  Hdm_InputPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoinputpanel, "InputPanel");                
            }
        }
        
        /// 输入密码视图自动化生成代码
        public static AutoInputPayPasswordView _autoinputpaypasswordview;
        /// <summary>
        /// Key "InputPayPasswordView". CheckPayPasswordView and SetPayPasswordView are separate
        /// entries with separate fields.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoInputPayPasswordView autoInputPayPasswordView )  Hdm_InputPayPasswordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoinputpaypasswordview, "InputPayPasswordView");                
            }
        }
        
        /// 黑豆详情面板视图自动化生成代码
        public static AutoIntegralDetailView _autointegraldetailview;
        /// <summary>
        /// Key "IntegralDetailView". The name and its description differ in wording, but the
        /// binding follows the type name, as every entry does.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoIntegralDetailView autoIntegralDetailView )  Hdm_IntegralDetailView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autointegraldetailview, "IntegralDetailView");                
            }
        }
        
        /// 邀请金币领取面板视图自动化生成代码
        public static AutoInvitationsRewardView _autoinvitationsrewardview;
        /// <summary>
        /// Key "InvitationsRewardView", field _autoinvitationsrewardview, tuple element
        /// autoInvitationsRewardView.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoInvitationsRewardView autoInvitationsRewardView )  Hdm_InvitationsRewardView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoinvitationsrewardview, "InvitationsRewardView");                
            }
        }
        
        /// 矿厂面板视图自动化生成代码
        public static AutoKuangChangView _autokuangchangview;
        /// <summary>
        /// Key "KuangChangView". A read returns both parts at once, so a caller can take either
        /// part from the tuple.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoKuangChangView autoKuangChangView )  Hdm_KuangChangView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autokuangchangview, "KuangChangView");                
            }
        }
        
        /// 地块兑换视图自动化生成代码
        public static AutoLandExchangeView _autolandexchangeview;
        /// <summary>
        /// Key "LandExchangeView". It sits after the K entry and before "LoadAdView" in ordinal
        /// order.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoLandExchangeView autoLandExchangeView )  Hdm_LandExchangeView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autolandexchangeview, "LandExchangeView");                
            }
        }
        
        /// 加载广告页面面板视图自动化生成代码
        public static AutoLoadAdView _autoloadadview;
        /// <summary>
        /// Key "LoadAdView". Assigning _autoloadadview elsewhere changes the value that this getter
        /// next passes by ref.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoLoadAdView autoLoadAdView )  Hdm_LoadAdView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoloadadview, "LoadAdView");                
            }
        }
        
        /// 注销账号面板视图自动化生成代码
        public static AutoLoginOutView _autologinoutview;
        /// <summary>
        /// This entry's description matches the one on AutoAccountDelView, but it binds a different
        /// field under the key "LoginOutView". As far as this class goes, the two are separate
        /// panels.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoLoginOutView autoLoginOutView )  Hdm_LoginOutView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autologinoutview, "LoginOutView");                
            }
        }
        
        /// 登录面板视图自动化生成代码
        public static AutoLoginView _autologinview;
        /// <summary>
        /// "LoginOutView" precedes "LoginView" because O sorts before V after the shared "Login".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoLoginView autoLoginView )  Hdm_LoginView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autologinview, "LoginView");                
            }
        }
        
        /// 邮箱面板视图自动化生成代码
        public static AutoMailView _automailview;
        /// <summary>
        /// "MailView" comes before "MainView" because l sorts before n at the fourth letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMailView autoMailView )  Hdm_MailView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automailview, "MailView");                
            }
        }
        
        /// 主界面面板视图自动化生成代码
        public static AutoMainView _automainview;
        /// <summary>
        /// Key "MainView". Like the rest, this getter gives no special treatment to the main panel
        /// and follows the same one-line pattern.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMainView autoMainView )  Hdm_MainView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automainview, "MainView");                
            }
        }
        
        /// 门客查看视图自动化生成代码
        public static AutoMenKeInspectView _automenkeinspectview;
        public static (UIDisplayBehavior displayBehavior, AutoMenKeInspectView autoMenKeInspectView )  Hdm_MenKeInspectView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automenkeinspectview, "MenKeInspectView");                
            }
        }
        
        /// 门客面板视图自动化生成代码
        public static AutoMenKeView _automenkeview;
        /// <summary>
        /// Key "MenKeView". Its field is distinct from every Merchat field below, despite the
        /// related descriptions.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMenKeView autoMenKeView )  Hdm_MenKeView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automenkeview, "MenKeView");                
            }
        }
        
        /// 添加门客二次确认面板视图自动化生成代码
        public static AutoMerchatAddSureView _automerchataddsureview;
        /// <summary>
        /// "MerchatAddSureView" precedes "MerchatAddView" for the same reason as the other Sure
        /// pairs: S comes before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatAddSureView autoMerchatAddSureView )  Hdm_MerchatAddSureView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchataddsureview, "MerchatAddSureView");                
            }
        }
        
        /// 添加门客面板视图自动化生成代码
        public static AutoMerchatAddView _automerchataddview;
        /// <summary>
        /// Key "MerchatAddView". Reading it leaves _automerchataddsureview untouched.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatAddView autoMerchatAddView )  Hdm_MerchatAddView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchataddview, "MerchatAddView");                
            }
        }
        
        /// 门客取消视图自动化生成代码
        public static AutoMerchatCancelView _automerchatcancelview;
        /// <summary>
        /// Key "MerchatCancelView". Keys must be exact, so the Merchat spelling has to match
        /// wherever this key is used.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatCancelView autoMerchatCancelView )  Hdm_MerchatCancelView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatcancelview, "MerchatCancelView");                
            }
        }
        
        /// 门客介绍视图自动化生成代码
        public static AutoMerchatDesView _automerchatdesview;
        /// <summary>
        /// Key "MerchatDesView", bound through _automerchatdesview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatDesView autoMerchatDesView )  Hdm_MerchatDesView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatdesview, "MerchatDesView");                
            }
        }
        
        /// 门客详情面板视图自动化生成代码
        public static AutoMerchatInfoView _automerchatinfoview;
        public static (UIDisplayBehavior displayBehavior, AutoMerchatInfoView autoMerchatInfoView )  Hdm_MerchatInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatinfoview, "MerchatInfoView");                
            }
        }
        
        /// 门客管理面板视图自动化生成代码
        public static AutoMerchatManageView _automerchatmanageview;
        /// <summary>
        /// "MerchatManageView" precedes "MerchatMemberInfoView" because a comes before e at the
        /// second letter after "Merchat".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatManageView autoMerchatManageView )  Hdm_MerchatManageView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatmanageview, "MerchatManageView");                
            }
        }
        
        /// 门客成员详情面板视图自动化生成代码
        public static AutoMerchatMemberInfoView _automerchatmemberinfoview;
        /// <summary>
        /// Key "MerchatMemberInfoView". The field name is the type name fully lowercased, with no
        /// separators added.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatMemberInfoView autoMerchatMemberInfoView )  Hdm_MerchatMemberInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatmemberinfoview, "MerchatMemberInfoView");                
            }
        }
        
        /// 商家面板视图自动化生成代码
        public static AutoMerchatView _automerchatview;
        /// <summary>
        /// Key "MerchatView". It ends the Merchat run because V sorts after every other letter used
        /// in the preceding keys.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMerchatView autoMerchatView )  Hdm_MerchatView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automerchatview, "MerchatView");                
            }
        }
        
        /// 更多设置面板视图自动化生成代码
        public static AutoMoreSetPopUp _automoresetpopup;
        /// <summary>
        /// Key "MoreSetPopUp". The PopUp suffix is copied into the key unchanged.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMoreSetPopUp autoMoreSetPopUp )  Hdm_MoreSetPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automoresetpopup, "MoreSetPopUp");                
            }
        }
        
        /// 我的帝子详情面板视图自动化生成代码
        public static AutoMyDiZiView _automydiziview;
        /// <summary>
        /// Key "MyDiZiView". DiZiDetailView above is a separate type with its own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyDiZiView autoMyDiZiView )  Hdm_MyDiZiView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automydiziview, "MyDiZiView");                
            }
        }
        
        /// 我的收益详情面板面板视图自动化生成代码
        public static AutoMyEarningsDetailView _automyearningsdetailview;
        /// <summary>
        /// "MyEarningsDetailView" precedes "MyEarningsView" because D sorts before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyEarningsDetailView autoMyEarningsDetailView )  Hdm_MyEarningsDetailView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automyearningsdetailview, "MyEarningsDetailView");                
            }
        }
        
        /// 我的收益面板视图自动化生成代码
        public static AutoMyEarningsView _automyearningsview;
        /// <summary>
        /// Key "MyEarningsView". Reading it does not touch the detail panel's field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyEarningsView autoMyEarningsView )  Hdm_MyEarningsView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automyearningsview, "MyEarningsView");                
            }
        }
        
        /// 我的金币面板视图自动化生成代码
        public static AutoMyGoldNumView _automygoldnumview;
        /// <summary>
        /// Key "MyGoldNumView", field _automygoldnumview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyGoldNumView autoMyGoldNumView )  Hdm_MyGoldNumView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automygoldnumview, "MyGoldNumView");                
            }
        }
        
        /// 我的渠道面板视图自动化生成代码
        public static AutoMyQuDaoView _automyqudaoview;
        /// <summary>
        /// This entry has the same description as MySquadronView below, but each binds its own
        /// field and key. The key, not the description, tells them apart.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyQuDaoView autoMyQuDaoView )  Hdm_MyQuDaoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automyqudaoview, "MyQuDaoView");                
            }
        }
        
        /// 生产力详情面板视图自动化生成代码
        public static AutoMyRevenueView _automyrevenueview;
        /// <summary>
        /// The description here matches the one on ProductivityDetailView, but the key
        /// "MyRevenueView" and the field are this entry's alone.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyRevenueView autoMyRevenueView )  Hdm_MyRevenueView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automyrevenueview, "MyRevenueView");                
            }
        }
        
        /// 个人-设置面板视图自动化生成代码
        public static AutoMySettingView _automysettingview;
        /// <summary>
        /// "MySettingView" comes first among the MyS keys because e sorts before h and q.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMySettingView autoMySettingView )  Hdm_MySettingView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automysettingview, "MySettingView");                
            }
        }
        
        /// <summary>
        /// This field has no description, unlike its neighbours. Like them it is public static with
        /// no initializer, so it holds its type's default value until something assigns it, and it
        /// is passed by ref to BindUIBehavior by Hdm_MyShangJiInfoView.
        /// </summary>
        public static AutoMyShangJiInfoView _automyshangjiinfoview;
        /// <summary>
        /// Key "MyShangJiInfoView". It follows the same rule as the described entries: the type
        /// name without Auto, prefixed by Hdm_.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMyShangJiInfoView autoMyShangJiInfoView )  Hdm_MyShangJiInfoView
        {
            get
            {
                // Because the field is passed by ref, whatever is assigned to
                // _automyshangjiinfoview, here or elsewhere, is what this getter hands on in its
                // next call.
                return HDMUI.UI.BindUIBehavior(ref _automyshangjiinfoview, "MyShangJiInfoView");                
            }
        }
        
        /// 我的渠道面板视图自动化生成代码
        public static AutoMySquadronView _automysquadronview;
        /// <summary>
        /// Key "MySquadronView". It sorts after "MyShangJiInfoView" because h comes before q.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoMySquadronView autoMySquadronView )  Hdm_MySquadronView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _automysquadronview, "MySquadronView");                
            }
        }
        
        /// 名字选择面板视图自动化生成代码
        public static AutoNamesPanel _autonamespanel;
        /// <summary>
        /// "NamesPanel" sorts ahead of every NanGuo key because m comes before n at the third
        /// letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNamesPanel autoNamesPanel )  Hdm_NamesPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonamespanel, "NamesPanel");                
            }
        }
        
        /// 南郭先生收货地址面板视图自动化生成代码
        public static AutoNanGuoAddressesView _autonanguoaddressesview;
        /// <summary>
        /// The NanGuo entries run alphabetically from here: Addresses, Cart, Main, Payment,
        /// Settings. Each has its own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNanGuoAddressesView autoNanGuoAddressesView )  Hdm_NanGuoAddressesView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonanguoaddressesview, "NanGuoAddressesView");                
            }
        }
        
        /// 南郭先生购物车面板视图自动化生成代码
        public static AutoNanGuoCartView _autonanguocartview;
        /// <summary>
        /// Key "NanGuoCartView". Reading the cart property does not pass any other NanGuo field
        /// along.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNanGuoCartView autoNanGuoCartView )  Hdm_NanGuoCartView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonanguocartview, "NanGuoCartView");                
            }
        }
        
        /// 南郭先生主视图面板视图自动化生成代码
        public static AutoNanGuoMainView _autonanguomainview;
        /// <summary>
        /// Key "NanGuoMainView". It is distinct from "MainView", because keys match as whole
        /// strings.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNanGuoMainView autoNanGuoMainView )  Hdm_NanGuoMainView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonanguomainview, "NanGuoMainView");                
            }
        }
        
        /// 南郭先生支付页面面板视图自动化生成代码
        public static AutoNanGuoPaymentView _autonanguopaymentview;
        /// <summary>
        /// Key "NanGuoPaymentView", bound through _autonanguopaymentview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNanGuoPaymentView autoNanGuoPaymentView )  Hdm_NanGuoPaymentView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonanguopaymentview, "NanGuoPaymentView");                
            }
        }
        
        /// 南郭先生设置面板视图自动化生成代码
        public static AutoNanGuoSettingsView _autonanguosettingsview;
        /// <summary>
        /// Key "NanGuoSettingsView". It is unrelated, as far as this class goes, to SettingView,
        /// MySettingView and UserSettingView.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNanGuoSettingsView autoNanGuoSettingsView )  Hdm_NanGuoSettingsView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonanguosettingsview, "NanGuoSettingsView");                
            }
        }
        
        /// 个人信息面板视图自动化生成代码
        public static AutoNewPersonalInfoView _autonewpersonalinfoview;
        /// <summary>
        /// This entry shares its description with PersonalInfoView, but its key is
        /// "NewPersonalInfoView" and its field is separate.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNewPersonalInfoView autoNewPersonalInfoView )  Hdm_NewPersonalInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonewpersonalinfoview, "NewPersonalInfoView");                
            }
        }
        
        /// 公告面板视图自动化生成代码
        public static AutoNoticeView _autonoticeview;
        /// <summary>
        /// Key "NoticeView". It sorts after "NewPersonalInfoView" because e comes before o.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoNoticeView autoNoticeView )  Hdm_NoticeView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autonoticeview, "NoticeView");                
            }
        }
        
        /// 委托订单详情面板视图自动化生成代码
        public static AutoOrderView _autoorderview;
        /// <summary>
        /// Key "OrderView", the only entry under O.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoOrderView autoOrderView )  Hdm_OrderView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoorderview, "OrderView");                
            }
        }
        
        /// 个人信息面板视图自动化生成代码
        public static AutoPersonalInfoView _autopersonalinfoview;
        /// <summary>
        /// Key "PersonalInfoView". Code that wants the New variant must read
        /// Hdm_NewPersonalInfoView, since the two properties never share a field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPersonalInfoView autoPersonalInfoView )  Hdm_PersonalInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autopersonalinfoview, "PersonalInfoView");                
            }
        }
        
        /// 手机信息面板视图自动化生成代码
        public static AutoPhoneInfoView _autophoneinfoview;
        /// <summary>
        /// Key "PhoneInfoView". BindPhoneView above is a different entry.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPhoneInfoView autoPhoneInfoView )  Hdm_PhoneInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autophoneinfoview, "PhoneInfoView");                
            }
        }
        
        /// 玩法介绍面板视图自动化生成代码
        public static AutoPlayDescView _autoplaydescview;
        /// <summary>
        /// This entry and the next have the same description, but they bind different types:
        /// AutoPlayDescView under "PlayDescView" here, and AutoPlayDescriptionPanel below.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPlayDescView autoPlayDescView )  Hdm_PlayDescView
        {
            get
            {
                // "PlayDescView" sorts before "PlayDescriptionPanel" because the uppercase V
                // (0x56) comes before the lowercase r (0x72).
                return HDMUI.UI.BindUIBehavior(ref _autoplaydescview, "PlayDescView");                
            }
        }
        
        /// 玩法介绍面板视图自动化生成代码
        public static AutoPlayDescriptionPanel _autoplaydescriptionpanel;
        /// <summary>
        /// Key "PlayDescriptionPanel". Its field _autoplaydescriptionpanel is independent of
        /// _autoplaydescview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPlayDescriptionPanel autoPlayDescriptionPanel )  Hdm_PlayDescriptionPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoplaydescriptionpanel, "PlayDescriptionPanel");                
            }
        }
        
        /// 弹窗面板视图自动化生成代码
        public static AutoPopUp _autopopup;
        /// <summary>
        /// Key "PopUp", the shortest key here. It is still exact, so it never matches the longer
        /// keys that end in PopUp.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPopUp autoPopUp )  Hdm_PopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autopopup, "PopUp");                
            }
        }
        
        /// 登录隐私弹窗面板视图自动化生成代码
        public static AutoPrivacyAgreementPopUp _autoprivacyagreementpopup;
        /// <summary>
        /// "PrivacyAgreementPopUp" precedes "PrizePoolRecordView" because v sorts before z.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPrivacyAgreementPopUp autoPrivacyAgreementPopUp )  Hdm_PrivacyAgreementPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoprivacyagreementpopup, "PrivacyAgreementPopUp");                
            }
        }
        
        /// 奖池记录面板视图自动化生成代码
        public static AutoPrizePoolRecordView _autoprizepoolrecordview;
        /// <summary>
        /// Key "PrizePoolRecordView", bound through _autoprizepoolrecordview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoPrizePoolRecordView autoPrizePoolRecordView )  Hdm_PrizePoolRecordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoprizepoolrecordview, "PrizePoolRecordView");                
            }
        }
        
        /// 生产力详情面板视图自动化生成代码
        public static AutoProductivityDetailView _autoproductivitydetailview;
        /// <summary>
        /// This entry shares its description with MyRevenueView, but it is keyed
        /// "ProductivityDetailView" and keeps its own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoProductivityDetailView autoProductivityDetailView )  Hdm_ProductivityDetailView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoproductivitydetailview, "ProductivityDetailView");                
            }
        }
        
        /// 商品任务面板视图自动化生成代码
        public static AutoQuestView _autoquestview;
        /// <summary>
        /// Key "QuestView". ChengJiuQuestView and XianShiQuestView have distinct keys and fields.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoQuestView autoQuestView )  Hdm_QuestView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoquestview, "QuestView");                
            }
        }
        
        /// 排行面板视图自动化生成代码
        public static AutoRankView _autorankview;
        /// <summary>
        /// Key "RankView". StarRankView further down is bound separately.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoRankView autoRankView )  Hdm_RankView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autorankview, "RankView");                
            }
        }
        
        /// 实名认证弹窗面板视图自动化生成代码
        public static AutoRealNameAuthentication _autorealnameauthentication;
        /// <summary>
        /// Key "RealNameAuthentication". It has no View suffix, and the key copies the type name
        /// exactly.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoRealNameAuthentication autoRealNameAuthentication )  Hdm_RealNameAuthentication
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autorealnameauthentication, "RealNameAuthentication");                
            }
        }
        
        /// 实名信息视图自动化生成代码
        public static AutoRealNameInfoView _autorealnameinfoview;
        /// <summary>
        /// "RealNameAuthentication" precedes "RealNameInfoView" because A comes before I.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoRealNameInfoView autoRealNameInfoView )  Hdm_RealNameInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autorealnameinfoview, "RealNameInfoView");                
            }
        }
        
        /// 记录页面面板视图自动化生成代码
        public static AutoRecordPanel _autorecordpanel;
        /// <summary>
        /// "RecordPanel" sorts after the RealName keys because a comes before c at the third
        /// letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoRecordPanel autoRecordPanel )  Hdm_RecordPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autorecordpanel, "RecordPanel");                
            }
        }
        
        /// 注册账号面板视图自动化生成代码
        public static AutoRegisterAccountView _autoregisteraccountview;
        /// <summary>
        /// Key "RegisterAccountView". It follows "RecordPanel" because c comes before g.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoRegisterAccountView autoRegisterAccountView )  Hdm_RegisterAccountView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoregisteraccountview, "RegisterAccountView");                
            }
        }
        
        /// 提醒页面面板视图自动化生成代码
        public static AutoReminderPanel _autoreminderpanel;
        /// <summary>
        /// Key "ReminderPanel". It follows "RegisterAccountView" because g comes before m.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoReminderPanel autoReminderPanel )  Hdm_ReminderPanel
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoreminderpanel, "ReminderPanel");                
            }
        }
        
        /// 收件人信息面板视图自动化生成代码
        public static AutoSJXXInfoView _autosjxxinfoview;
        /// <summary>
        /// "SJXXInfoView" and "SMSVerification" come before "SaleInfoView" because ordinal order
        /// puts the uppercase J and M ahead of the lowercase a.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSJXXInfoView autoSJXXInfoView )  Hdm_SJXXInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosjxxinfoview, "SJXXInfoView");                
            }
        }
        
        /// 验证码验证视图自动化生成代码
        public static AutoSMSVerification _autosmsverification;
        /// <summary>
        /// Key "SMSVerification". The field lowercases all of it, giving _autosmsverification.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSMSVerification autoSMSVerification )  Hdm_SMSVerification
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosmsverification, "SMSVerification");                
            }
        }
        
        /// 卖方总信息面板视图自动化生成代码
        public static AutoSaleInfoView _autosaleinfoview;
        /// <summary>
        /// Key "SaleInfoView". BuyInfoView above keeps a separate field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSaleInfoView autoSaleInfoView )  Hdm_SaleInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosaleinfoview, "SaleInfoView");                
            }
        }
        
        /// 选择兑换方式面板视图自动化生成代码
        public static AutoSelectExchangeView _autoselectexchangeview;
        /// <summary>
        /// The three Select entries run Exchange, Region, Thing. Each is bound through its own
        /// field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSelectExchangeView autoSelectExchangeView )  Hdm_SelectExchangeView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoselectexchangeview, "SelectExchangeView");                
            }
        }
        
        /// 选择地区视图自动化生成代码
        public static AutoSelectRegionView _autoselectregionview;
        /// <summary>
        /// Key "SelectRegionView", bound through _autoselectregionview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSelectRegionView autoSelectRegionView )  Hdm_SelectRegionView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoselectregionview, "SelectRegionView");                
            }
        }
        
        /// 选择物品面板视图自动化生成代码
        public static AutoSelectThingView _autoselectthingview;
        /// <summary>
        /// Key "SelectThingView". Reading it touches no other Select field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSelectThingView autoSelectThingView )  Hdm_SelectThingView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoselectthingview, "SelectThingView");                
            }
        }
        
        /// 发货面板视图自动化生成代码
        public static AutoSendOutPopUp _autosendoutpopup;
        /// <summary>
        /// "SendOutPopUp" precedes "SendOutRecordView" because P sorts before R.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSendOutPopUp autoSendOutPopUp )  Hdm_SendOutPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosendoutpopup, "SendOutPopUp");                
            }
        }
        
        /// 出货记录面板视图自动化生成代码
        public static AutoSendOutRecordView _autosendoutrecordview;
        /// <summary>
        /// Key "SendOutRecordView". The shared SendOut prefix creates no link between the two
        /// fields.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSendOutRecordView autoSendOutRecordView )  Hdm_SendOutRecordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosendoutrecordview, "SendOutRecordView");                
            }
        }
        
        /// 设置专属客服面板视图自动化生成代码
        public static AutoSetCustomerServiceView _autosetcustomerserviceview;
        /// <summary>
        /// "SetCustomerServiceView" and "SetPayPasswordView" come before "SettingView" because C
        /// and P sort before the lowercase t.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSetCustomerServiceView autoSetCustomerServiceView )  Hdm_SetCustomerServiceView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosetcustomerserviceview, "SetCustomerServiceView");                
            }
        }
        
        /// 设置支付密码视图自动化生成代码
        public static AutoSetPayPasswordView _autosetpaypasswordview;
        /// <summary>
        /// Key "SetPayPasswordView". The check and input password panels use fields of their own.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSetPayPasswordView autoSetPayPasswordView )  Hdm_SetPayPasswordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosetpaypasswordview, "SetPayPasswordView");                
            }
        }
        
        /// 社区-设置页面板视图自动化生成代码
        public static AutoSettingView _autosettingview;
        /// <summary>
        /// Key "SettingView". It is separate from every other settings-like entry because each key
        /// is matched whole.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSettingView autoSettingView )  Hdm_SettingView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosettingview, "SettingView");                
            }
        }
        
        /// 铺子查看面板视图自动化生成代码
        public static AutoShangPuInspectView _autoshangpuinspectview;
        public static (UIDisplayBehavior displayBehavior, AutoShangPuInspectView autoShangPuInspectView )  Hdm_ShangPuInspectView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshangpuinspectview, "ShangPuInspectView");                
            }
        }
        
        /// 铺子面板视图自动化生成代码
        public static AutoShangPuView _autoshangpuview;
        /// <summary>
        /// Key "ShangPuView". It follows its Inspect entry and precedes "ShareView", because n
        /// comes before r.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShangPuView autoShangPuView )  Hdm_ShangPuView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshangpuview, "ShangPuView");                
            }
        }
        
        /// 分享面板视图自动化生成代码
        public static AutoShareView _autoshareview;
        /// <summary>
        /// Key "ShareView", bound through _autoshareview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShareView autoShareView )  Hdm_ShareView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshareview, "ShareView");                
            }
        }
        
        /// 矢彩房面板视图自动化生成代码
        public static AutoShiCaiFangView _autoshicaifangview;
        /// <summary>
        /// Key "ShiCaiFangView". It sorts before the ShiLing keys because C comes before L.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShiCaiFangView autoShiCaiFangView )  Hdm_ShiCaiFangView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshicaifangview, "ShiCaiFangView");                
            }
        }
        
        /// 兑换成功弹窗面板视图自动化生成代码
        public static AutoShiLing2PopUP _autoshiling2popup;
        /// <summary>
        /// This entry and the next share a description. "ShiLing2PopUP" sorts first because the
        /// digit 2 comes before P in ordinal order.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShiLing2PopUP autoShiLing2PopUP )  Hdm_ShiLing2PopUP
        {
            get
            {
                // The uppercase final P in PopUP is copied into the key as written. Only the field
                // name is lowercased, giving _autoshiling2popup.
                return HDMUI.UI.BindUIBehavior(ref _autoshiling2popup, "ShiLing2PopUP");                
            }
        }
        
        /// 兑换成功弹窗面板视图自动化生成代码
        public static AutoShiLingPopUP _autoshilingpopup;
        /// <summary>
        /// Key "ShiLingPopUP". Its field is independent of _autoshiling2popup.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShiLingPopUP autoShiLingPopUP )  Hdm_ShiLingPopUP
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshilingpopup, "ShiLingPopUP");                
            }
        }
        
        /// 铺子订购面板视图自动化生成代码
        public static AutoShopBuyView _autoshopbuyview;
        /// <summary>
        /// The Shop entries run Buy, Sale, then the plain ShopView, because B and S sort before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShopBuyView autoShopBuyView )  Hdm_ShopBuyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshopbuyview, "ShopBuyView");                
            }
        }
        
        /// 铺子销售视图自动化生成代码
        public static AutoShopSaleView _autoshopsaleview;
        /// <summary>
        /// Key "ShopSaleView", bound through _autoshopsaleview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShopSaleView autoShopSaleView )  Hdm_ShopSaleView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshopsaleview, "ShopSaleView");                
            }
        }
        
        /// 商品详情面板视图自动化生成代码
        public static AutoShopView _autoshopview;
        /// <summary>
        /// Key "ShopView". The description here speaks of goods details, but the binding is decided
        /// only by the type and key.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoShopView autoShopView )  Hdm_ShopView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoshopview, "ShopView");                
            }
        }
        
        /// 签到面板视图自动化生成代码
        public static AutoSignView _autosignview;
        /// <summary>
        /// Key "SignView". It follows the Shop keys because h comes before i.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoSignView autoSignView )  Hdm_SignView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autosignview, "SignView");                
            }
        }
        
        /// 好友详情面板视图自动化生成代码
        public static AutoStarFriendView _autostarfriendview;
        /// <summary>
        /// "StarFriendView", "StarRankView" and "StartView" sort as F, R, then the lowercase t.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStarFriendView autoStarFriendView )  Hdm_StarFriendView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostarfriendview, "StarFriendView");                
            }
        }
        
        /// 星级排行面板视图自动化生成代码
        public static AutoStarRankView _autostarrankview;
        /// <summary>
        /// Key "StarRankView". It shares no state with Hdm_RankView.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStarRankView autoStarRankView )  Hdm_StarRankView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostarrankview, "StarRankView");                
            }
        }
        
        /// 开始页面面板视图自动化生成代码
        public static AutoStartView _autostartview;
        /// <summary>
        /// Key "StartView". It is a separate entry from the Star panels above.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStartView autoStartView )  Hdm_StartView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostartview, "StartView");                
            }
        }
        
        /// 仓库订购面板视图自动化生成代码
        public static AutoStoreBuyView _autostorebuyview;
        /// <summary>
        /// The Store entries run Buy, Sale, then the plain StoreView, the same ordering as the Shop
        /// entries.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStoreBuyView autoStoreBuyView )  Hdm_StoreBuyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostorebuyview, "StoreBuyView");                
            }
        }
        
        /// 仓库销售面板视图自动化生成代码
        public static AutoStoreSaleView _autostoresaleview;
        /// <summary>
        /// Key "StoreSaleView", bound through _autostoresaleview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStoreSaleView autoStoreSaleView )  Hdm_StoreSaleView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostoresaleview, "StoreSaleView");                
            }
        }
        
        /// 仓库视图面板视图自动化生成代码
        public static AutoStoreView _autostoreview;
        /// <summary>
        /// Key "StoreView". Reading it touches neither Store order field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoStoreView autoStoreView )  Hdm_StoreView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autostoreview, "StoreView");                
            }
        }
        
        /// 税收面板视图自动化生成代码
        public static AutoTaxesView _autotaxesview;
        /// <summary>
        /// Key "TaxesView", bound through _autotaxesview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoTaxesView autoTaxesView )  Hdm_TaxesView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autotaxesview, "TaxesView");                
            }
        }
        
        /// 超时面板视图自动化生成代码
        public static AutoTimeOutView _autotimeoutview;
        /// <summary>
        /// "TimeOutView" precedes "TipPopUp" because m comes before p.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoTimeOutView autoTimeOutView )  Hdm_TimeOutView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autotimeoutview, "TimeOutView");                
            }
        }
        
        /// 弹窗提示视图自动化生成代码
        public static AutoTipPopUp _autotippopup;
        /// <summary>
        /// Key "TipPopUp". GameTipPopUp above is a different key and field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoTipPopUp autoTipPopUp )  Hdm_TipPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autotippopup, "TipPopUp");                
            }
        }
        
        /// 赠送死刑确认二次确认视图自动化生成代码
        public static AutoTransferGiveAwaySureView _autotransfergiveawaysureview;
        /// <summary>
        /// "TransferGiveAwaySureView" precedes "TransferGiveAwayView" because S comes before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoTransferGiveAwaySureView autoTransferGiveAwaySureView )  Hdm_TransferGiveAwaySureView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autotransfergiveawaysureview, "TransferGiveAwaySureView");                
            }
        }
        
        /// 赠送死刑确认视图自动化生成代码
        public static AutoTransferGiveAwayView _autotransfergiveawayview;
        /// <summary>
        /// Key "TransferGiveAwayView". Reading it leaves the confirmation panel's field untouched.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoTransferGiveAwayView autoTransferGiveAwayView )  Hdm_TransferGiveAwayView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autotransfergiveawayview, "TransferGiveAwayView");                
            }
        }
        
        /// 登录用户协议弹窗面板视图自动化生成代码
        public static AutoUserAgreementPopUp _autouseragreementpopup;
        /// <summary>
        /// Key "UserAgreementPopUp". It is a separate entry from PrivacyAgreementPopUp, with its
        /// own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoUserAgreementPopUp autoUserAgreementPopUp )  Hdm_UserAgreementPopUp
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autouseragreementpopup, "UserAgreementPopUp");                
            }
        }
        
        /// 会员交易页面视图自动化生成代码
        public static AutoUserDealView _autouserdealview;
        /// <summary>
        /// Key "UserDealView", bound through _autouserdealview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoUserDealView autoUserDealView )  Hdm_UserDealView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autouserdealview, "UserDealView");                
            }
        }
        
        /// 设置页面板视图自动化生成代码
        public static AutoUserSettingView _autousersettingview;
        /// <summary>
        /// Key "UserSettingView". It follows "UserDealView" because D comes before S.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoUserSettingView autoUserSettingView )  Hdm_UserSettingView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autousersettingview, "UserSettingView");                
            }
        }
        
        /// 微信信息面板视图自动化生成代码
        public static AutoWXInfoView _autowxinfoview;
        /// <summary>
        /// "WXInfoView" sorts before every Wallpaper key because the uppercase X comes before the
        /// lowercase a.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWXInfoView autoWXInfoView )  Hdm_WXInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowxinfoview, "WXInfoView");                
            }
        }
        
        /// 壁纸大图面板视图自动化生成代码
        public static AutoWallpaperBigView _autowallpaperbigview;
        /// <summary>
        /// The Wallpaper entries run Big, Info, My, Privacy, Serve, Tip, then the plain
        /// WallpaperView. Each has its own field.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperBigView autoWallpaperBigView )  Hdm_WallpaperBigView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpaperbigview, "WallpaperBigView");                
            }
        }
        
        /// 壁纸图片详情面板视图自动化生成代码
        public static AutoWallpaperInfoView _autowallpaperinfoview;
        /// <summary>
        /// Key "WallpaperInfoView", bound through _autowallpaperinfoview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperInfoView autoWallpaperInfoView )  Hdm_WallpaperInfoView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpaperinfoview, "WallpaperInfoView");                
            }
        }
        
        /// 壁纸我的面板视图自动化生成代码
        public static AutoWallpaperMyView _autowallpapermyview;
        /// <summary>
        /// Key "WallpaperMyView". Its field is separate from the other six Wallpaper fields.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperMyView autoWallpaperMyView )  Hdm_WallpaperMyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpapermyview, "WallpaperMyView");                
            }
        }
        
        /// 壁纸隐私政策面板视图自动化生成代码
        public static AutoWallpaperPrivacyView _autowallpaperprivacyview;
        /// <summary>
        /// Key "WallpaperPrivacyView". PrivacyAgreementPopUp is a different entry.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperPrivacyView autoWallpaperPrivacyView )  Hdm_WallpaperPrivacyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpaperprivacyview, "WallpaperPrivacyView");                
            }
        }
        
        /// 壁纸服务协议视图自动化生成代码
        public static AutoWallpaperServeView _autowallpaperserveview;
        /// <summary>
        /// Key "WallpaperServeView", bound through _autowallpaperserveview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperServeView autoWallpaperServeView )  Hdm_WallpaperServeView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpaperserveview, "WallpaperServeView");                
            }
        }
        
        /// 壁纸提示面板视图自动化生成代码
        public static AutoWallpaperTipView _autowallpapertipview;
        /// <summary>
        /// Key "WallpaperTipView". It is distinct from "TipPopUp" and "GameTipPopUp".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperTipView autoWallpaperTipView )  Hdm_WallpaperTipView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpapertipview, "WallpaperTipView");                
            }
        }
        
        /// 壁纸视图面板视图自动化生成代码
        public static AutoWallpaperView _autowallpaperview;
        /// <summary>
        /// Key "WallpaperView". It closes the Wallpaper run because V sorts after the other letters
        /// that follow "Wallpaper".
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWallpaperView autoWallpaperView )  Hdm_WallpaperView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowallpaperview, "WallpaperView");                
            }
        }
        
        /// 成器订购面板视图自动化生成代码
        public static AutoWantBuyView _autowantbuyview;
        /// <summary>
        /// "WantBuyView" and "WantSaleView" follow the Wallpaper keys because n comes after l at
        /// the third letter.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWantBuyView autoWantBuyView )  Hdm_WantBuyView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowantbuyview, "WantBuyView");                
            }
        }
        
        /// 成器销售视图自动化生成代码
        public static AutoWantSaleView _autowantsaleview;
        /// <summary>
        /// Key "WantSaleView", bound through _autowantsaleview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWantSaleView autoWantSaleView )  Hdm_WantSaleView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowantsaleview, "WantSaleView");                
            }
        }
        
        /// 提现二级小弹窗面板视图自动化生成代码
        public static AutoWithdrawPopUpView _autowithdrawpopupview;
        /// <summary>
        /// The Withdraw entries run PopUp, Records, then the plain WithdrawView, because P and R
        /// sort before V.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWithdrawPopUpView autoWithdrawPopUpView )  Hdm_WithdrawPopUpView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowithdrawpopupview, "WithdrawPopUpView");                
            }
        }
        
        /// 提现记录面板视图自动化生成代码
        public static AutoWithdrawRecordsView _autowithdrawrecordsview;
        /// <summary>
        /// Key "WithdrawRecordsView", with the plural kept exactly as in the type name.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWithdrawRecordsView autoWithdrawRecordsView )  Hdm_WithdrawRecordsView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowithdrawrecordsview, "WithdrawRecordsView");                
            }
        }
        
        /// 提现-切换域账户弹窗面板视图自动化生成代码
        public static AutoWithdrawView _autowithdrawview;
        /// <summary>
        /// Key "WithdrawView". Reading it leaves the other two Withdraw fields untouched.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWithdrawView autoWithdrawView )  Hdm_WithdrawView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autowithdrawview, "WithdrawView");                
            }
        }
        
        /// 工坊面板视图自动化生成代码
        public static AutoWorkShopView _autoworkshopview;
        /// <summary>
        /// "WorkShopView" precedes "WorldView" because k comes before l.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWorkShopView autoWorkShopView )  Hdm_WorkShopView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoworkshopview, "WorkShopView");                
            }
        }
        
        /// 世界视图面板视图自动化生成代码
        public static AutoWorldView _autoworldview;
        /// <summary>
        /// Key "WorldView", bound through _autoworldview.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoWorldView autoWorldView )  Hdm_WorldView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoworldview, "WorldView");                
            }
        }
        
        /// 下级留言面板视图自动化生成代码
        public static AutoXiaJiLiuYanView _autoxiajiliuyanview;
        /// <summary>
        /// "XiaJiLiuYanView" precedes "XianShiQuestView" because the uppercase J comes before the
        /// lowercase n.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoXiaJiLiuYanView autoXiaJiLiuYanView )  Hdm_XiaJiLiuYanView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoxiajiliuyanview, "XiaJiLiuYanView");                
            }
        }
        
        /// 限时任务面板视图自动化生成代码
        public static AutoXianShiQuestView _autoxianshiquestview;
        /// <summary>
        /// Key "XianShiQuestView". Its field is independent of the other Quest entries.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoXianShiQuestView autoXianShiQuestView )  Hdm_XianShiQuestView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoxianshiquestview, "XianShiQuestView");                
            }
        }
        
        /// 隐私设置面板视图自动化生成代码
        public static AutoYSSZView _autoysszview;
        /// <summary>
        /// "YSSZView" precedes "YingDingRecordView" because the uppercase S sorts before the
        /// lowercase i.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoYSSZView autoYSSZView )  Hdm_YSSZView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoysszview, "YSSZView");                
            }
        }
        
        /// 应定记录面板视图自动化生成代码
        public static AutoYingDingRecordView _autoyingdingrecordview;
        /// <summary>
        /// This is the last key in ordinal order. An entry added later belongs at its own ordinal
        /// position, with its field, property and key derived from the type name as in every entry
        /// above.
        /// </summary>
        public static (UIDisplayBehavior displayBehavior, AutoYingDingRecordView autoYingDingRecordView )  Hdm_YingDingRecordView
        {
            get
            {
                return HDMUI.UI.BindUIBehavior(ref _autoyingdingrecordview, "YingDingRecordView");                
            }
        }
    }
}
