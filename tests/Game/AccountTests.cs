/*
 * Drives the account screens through the player-facing UI against a local test server whose JSON
 * replies are set per path, then asserts on the screen texts and on the requests the game sent.
 * The constructor installs a success reply for every account endpoint. Each test replaces only the
 * replies it needs, before the step that triggers them. LogIn, OpenProfile and OpenSettings chain,
 * each waiting for the previous screen, so later tests start deeper in the UI. Dispose clears the
 * static WeChat answer, so a failure set by one test does not leak into the next.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GameServer;
using Newtonsoft.Json.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Game
{
    /// <summary>
    /// The account screens, reached as a player reaches them: the Player boots the game, the start
    /// screen logs in, the main view leads on; the server stand-in answers with replies written here.
    /// </summary>
    [Collection("Engine")]
    public class AccountTests : PlayerGameTests
    {
        /// <summary>
        /// Hierarchy path prefixes for the start, login, new profile and settings screens; the
        /// trailing slash lets a child name be appended directly.
        /// </summary>
        const string Start = "FullScreen/StartView/", Login = "FullScreen/LoginView/", Info = "FullScreen/NewPersonalInfoView/", Set = "UIDialog/SettingView/";

        /// <summary>
        /// Defaults that every test starts from. A successful login gives token tk and userId 7,
        /// and the user counts as already verified (isSign 1), so no real-name form appears unless
        /// a test overrides User. The 1101 websocket reply and the list of plain endpoints all
        /// answer code 200, some with a message.
        /// </summary>
        public AccountTests() : base("account")
        {
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"2.0.0\",\"remarkAndroid\":\"1.0.0\"}}");
            Reply("user/login", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            Reply("user/registerOrLoginByWx", "{\"code\":200,\"data\":{\"token\":\"tk\",\"userId\":7}}");
            User("\"isSign\":1");
            Reply("../ws/1101", "{\"code\":200}");
            foreach (var path in new[] { "common/sendSms", "user/register", "user/forgetPassword", "user/updateUserInfo", "user/delUserInfo", "user/bindingUserTel", "common/realNameAli" })
                Reply(path, "{\"code\":200,\"msg\":\"好\"}");
        }

        /// <summary>
        /// WXLogin.Answer is static and outlives this instance, so it is reset after base cleanup;
        /// AWeChatRefusalLetsThePlayerTryAgain sets it to make WeChat login fail.
        /// </summary>
        public override void Dispose()
        {
            base.Dispose();
            WeChat.WXLogin.Answer = null;
        }

        /// <summary>
        /// Builds the getUserInfo reply: name, userId 7, phone 13800000000, empty Alipay, WeChat
        /// wx7, QQ 77, identity 1. The given fields are spliced in after identity, so a caller can
        /// add keys or repeat one, as the bind-phone test does with an empty userTel.
        /// </summary>
        void User(string fields) => Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"老王\",\"userId\":7,\"userTel\":\"13800000000\",\"zfbNumber\":\"\",\"wxNumber\":\"wx7\",\"qqNumber\":\"77\",\"identity\":1," + fields + "}}");

        /// <summary>
        /// Waits for the user-id text to be filled, not just for the name node, because the view
        /// exists before the profile data has been written into it.
        /// </summary>
        void OpenProfile(string netRoot = "{}")
        {
            LogIn(netRoot);
            Do("tap FullScreen/MainView/NameBg");
            Until(Info + "UserNameText");
            Assert.True(EngineLoop.RunUntil(() => Text(Info + "UserIdText") != ""));
        }

        /// <summary>
        /// Settings opens only from the profile's button, so this always goes through OpenProfile
        /// and its login first.
        /// </summary>
        void OpenSettings(string netRoot = "{}")
        {
            OpenProfile(netRoot);
            Do("tap " + Info + "SettingButton");
            Until(Set + "BackButton");
        }

        [Fact]
        public void PhoneAndPasswordLoginLoadsTheProfileConnectsAndOpensTheMainView()
        {
            // Default login with phone 13800000000 and password pw; the login view must be gone
            // afterwards.
            LogIn();
            Assert.Null(At("FullScreen/LoginView"));
            // Sent returns the recorded requests for a path; Single also proves the login was
            // posted exactly once.
            Assert.Contains("\"passWord\":\"pw\",", Sent("/user/login").Single().Body);
            Assert.Contains("\"userTel\":\"13800000000\"", Sent("/user/login").Single().Body);
            Assert.Single(Sent("/user/getUserInfo"));
            // The socket message is sent asynchronously after the profile loads, so the test polls
            // until exactly one 1101 message exists, then checks that it carries only the token
            // from the login reply.
            Assert.True(EngineLoop.RunUntil(() => Sent("1101").Count == 1));
            Assert.Equal("{\"token\":\"tk\"}", Sent("1101")[0].Body);
            Assert.Equal("老王", Text("FullScreen/MainView/NameBg/Name"));
            // The default user has isSign 1, so the real-name dialog must not appear.
            Assert.False(Shown("UIDialog/RealNameAuthentication"));
        }

        [Fact]
        public void TheTestBuildLogsInWithNetRootsPhoneAndPassword()
        {
            // Replaces the constructor's version reply before Boot, so this start screen runs with
            // version 1.0.0 and no remark.
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\"}}");
            // The boot settings mark a test build and carry their own phone and password; login
            // must use these instead of typed fields.
            Boot("{\"isTest\":true,\"isNeiCe\":true,\"phoneNum\":\"13900000009\",\"Passward\":\"t9\"}");
            Until(Start + "PhoneLoginButton");
            // The agreement toggle is tapped before the phone button, in the same order a player
            // would tap them.
            Do("tap " + Start + "IAgreeToggle", "tap " + Start + "PhoneLoginButton");
            Until("FullScreen/MainView");
            // The body shows the serialized field order: passWord, then a null payPassword, then
            // userTel.
            Assert.Contains("\"passWord\":\"t9\",\"payPassword\":null,\"userTel\":\"13900000009\"", Sent("/user/login").Single().Body);
            Assert.Null(At("FullScreen/StartView"));
        }

        [Fact]
        public void LoginNeedsBothFieldsAndShowsTheServersRefusal()
        {
            // With both fields empty the id check fires first; once the id is typed, the password
            // check fires. Neither sends a request.
            OpenLogin();
            Do("tap " + Login + "LoginButton");
            Assert.Contains("账号为空，请输入", Player.Show());
            Do("type " + Login + "IdInputField 13800000000", "tap " + Login + "LoginButton");
            Assert.Contains("密码为空，请输入", Player.Show());
            Assert.Empty(Sent("/user/login"));

            // A code 500 reply makes the server's msg the shown text; the login button stays and
            // no profile is fetched, so a refusal stops the chain before getUserInfo.
            Reply("user/login", "{\"code\":500,\"msg\":\"密码错误\"}");
            Do("type " + Login + "PasswardInputField x", "tap " + Login + "LoginButton");
            Assert.True(EngineLoop.RunUntil(() => Player.Show().Contains("密码错误")));
            Assert.True(Shown(Login + "LoginButton"));
            Assert.Empty(Sent("/user/getUserInfo"));
        }

        [Fact]
        public void TheSmsCodeIsSentOnceAndCountsDown()
        {
            OpenLogin();
            // The code request goes out with the typed phone as a query parameter, not in a body.
            Do("type " + Login + "IdInputField 13800000001", "tap " + Login + "VerifyBtn");
            // The button text leaves its default once the countdown starts.
            Assert.True(EngineLoop.RunUntil(() => Text(Login + "VerifyBtn/Text") != "获取验证码"));
            // A second tap during the countdown must not send again, so the single sendSms below
            // covers both taps.
            Do("tap " + Login + "VerifyBtn", "wait 1.2");
            Assert.Equal("?userTel=13800000001", Sent("/common/sendSms").Single().Query);
            // After 1.2 seconds the countdown suffix must begin with 5, which shows it is counting
            // down and no longer shows the default text.
            Assert.StartsWith("获取验证码(5", Text(Login + "VerifyBtn/Text"));
        }

        [Fact]
        public void AnUnverifiedPlayerSubmitsNameAndIdNumber()
        {
            // isSign 0 on the profile opens the real-name form after login. The getRealNameInfo
            // reply then reports success for the refresh that follows.
            User("\"isSign\":0");
            Reply("user/getRealNameInfo", "{\"code\":200,\"data\":{\"isSign\":1}}");
            LogIn();
            const string Form = "UIDialog/RealNameAuthentication/";
            Until(Form + "SureButton");
            // The form has no back button, so an unverified player cannot dismiss it.
            Assert.False(Shown(Form + "BackButton"));
            Do("tap " + Form + "SureButton");
            // Empty name is rejected locally before any request.
            Assert.Contains("请输入姓名", Player.Show());
            Do("type " + Form + "NameInputField 张三", "type " + Form + "IdInputField 110101", "tap " + Form + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => At("UIDialog/RealNameAuthentication") == null));
            // The name reaches the query UTF-8 percent-encoded, followed by the number and type=0.
            Assert.Equal("?idCardName=%E5%BC%A0%E4%B8%89&idCardNumber=110101&type=0", Sent("/common/realNameAli").Single().Query);
            // Success triggers both a real-name info refresh and one 1124 socket message; the test
            // polls because they arrive asynchronously.
            Assert.True(EngineLoop.RunUntil(() => Sent("/user/getRealNameInfo").Count == 1 && Sent("1124").Count == 1));
        }

        [Fact]
        public void ARefusedRealNameKeepsTheForm()
        {
            User("\"isSign\":0");
            // A code 400 from the verification endpoint shows its msg in the popup, while the form
            // stays open and no info refresh is requested.
            Reply("common/realNameAli", "{\"code\":400,\"msg\":\"身份证号有误\"}");
            LogIn();
            const string Form = "UIDialog/RealNameAuthentication/";
            Until(Form + "SureButton");
            Do("type " + Form + "NameInputField 张三", "type " + Form + "IdInputField 1", "tap " + Form + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Assert.Equal("身份证号有误", Text("UIDialog/PopUp/DescText"));
            Assert.True(Shown(Form + "SureButton"));
            Assert.Empty(Sent("/user/getRealNameInfo"));
        }

        [Fact]
        public void RegisterWithPhoneCodeAndPassword()
        {
            OpenLogin();
            const string Reg = "FullScreen/RegisterAccountView/";
            Do("tap " + Login + "RegisterButton");
            // A 10-digit phone fails the format check before any code is sent; only the 11-digit
            // retry below sends one.
            Do("type " + Reg + "PhoneNumberInputField 1380000000", "tap " + Reg + "VerifyBtn");
            Assert.Contains("请输入正确的手机号", Player.Show());
            Do("type " + Reg + "PhoneNumberInputField 13800000002", "tap " + Reg + "VerifyBtn");
            Do("type " + Reg + "PasswordInputField pw2", "type " + Reg + "VerifyInputField 1234", "tap " + Reg + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Assert.Equal("注册成功", Text("UIDialog/PopUp/DescText"));
            // The register body lists passWord, a null payPassword, userTel and then
            // verificationCode, in that order.
            Assert.Contains("\"passWord\":\"pw2\",\"payPassword\":null,\"userTel\":\"13800000002\",\"verificationCode\":\"1234\"", Sent("/user/register").Single().Body);
            Assert.Single(Sent("/common/sendSms"));
            // Confirming the success popup closes the register view and returns to the login view;
            // the wait lets the close animation finish.
            Do("tap UIDialog/PopUp/SureButton", "wait 0.5");
            Assert.Null(At("FullScreen/RegisterAccountView"));
            Assert.True(Shown(Login + "LoginButton"));
        }

        [Fact]
        public void ResetThePasswordAndSeeARefusal()
        {
            OpenLogin();
            const string Fix = "FullScreen/FixPasswordView/";
            Do("tap " + Login + "FixPasswardButton");
            // The phone alone is not enough; an empty new password is reported in a popup that
            // must be dismissed before retrying.
            Do("type " + Fix + "PhoneNumberInputField 13800000003", "tap " + Fix + "SureButton");
            Assert.Equal("新密码为空，请输入", Text("UIDialog/PopUp/DescText"));
            Do("tap UIDialog/PopUp/SureButton", "wait 0.5");

            // A refused reset keeps the view open, so the same typed values can be resubmitted
            // below without retyping.
            Reply("user/forgetPassword", "{\"code\":400,\"msg\":\"验证码错误\"}");
            Do("type " + Fix + "PasswordInputField np", "type " + Fix + "VerifyInputField 9", "tap " + Fix + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Assert.Equal("验证码错误", Text("UIDialog/PopUp/DescText"));
            Do("tap UIDialog/PopUp/SureButton", "wait 0.5");
            Assert.True(Shown(Fix + "SureButton"));

            Reply("user/forgetPassword", "{\"code\":200,\"msg\":\"修改成功\"}");
            // The fields still hold np and 9 from the refused attempt; this success closes the
            // view. Last picks the second request, whose body puts payPassword last.
            Do("tap " + Fix + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Do("tap UIDialog/PopUp/SureButton", "wait 0.5");
            Assert.Null(At("FullScreen/FixPasswordView"));
            Assert.Equal("{\"passWord\":\"np\",\"userTel\":\"13800000003\",\"verificationCode\":\"9\",\"payPassword\":null}", Sent("/user/forgetPassword").Last().Body);
        }

        [Fact]
        public void WeChatLoginWithoutAPhoneAsksToBindOneWithTheInviteCode()
        {
            // Version 1.0.0 start screen as in the test-build test. The profile's empty userTel is
            // appended after the default phone and leads to the bind dialog.
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\"}}");
            User("\"isSign\":1,\"userTel\":\"\"");
            Boot();
            Until(Start + "WXLoginButton");
            Do("tap " + Start + "IAgreeToggle", "tap " + Start + "WXLoginButton");
            const string Bind = "UIDialog/BindPhoneView/";
            Until(Bind + "SureButton");
            // The bind dialog opens over the main view; login is not blocked waiting for a phone.
            Assert.True(Shown("FullScreen/MainView"));
            // The invite field arrives already filled, and the bind request must send that value
            // as invitationUserId.
            Assert.Equal("123456", At(Bind + "InviteInput").GetComponent<InputField>().text);
            Do("type " + Bind + "PhoneInput 13900000002", "tap " + Bind + "VerifyBtn", "type " + Bind + "VerifyInputField 5678", "tap " + Bind + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => At("UIDialog/BindPhoneView") == null));
            Assert.Equal("{\"userTel\":\"13900000002\",\"verificationCode\":\"5678\",\"invitationUserId\":\"123456\"}", Sent("/user/bindingUserTel").Single().Body);
            Assert.Contains("绑定成功", Player.Show());
        }

        [Fact]
        public void AWeChatRefusalLetsThePlayerTryAgain()
        {
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\"}}");
            // A non-null Answer makes the WeChat login fail with this text; Dispose resets it.
            WeChat.WXLogin.Answer = "用户取消";
            Boot();
            Until(Start + "WXLoginButton");
            Do("tap " + Start + "WXLoginButton");
            Assert.True(EngineLoop.RunUntil(() => Shown("UIDialog/PopUp")));
            Assert.Equal("微信登录失败，用户取消", Text("UIDialog/PopUp/DescText"));
            // After the failure the button is enabled again so the player can retry, and nothing
            // reached the WeChat login endpoint.
            Assert.True(At(Start + "WXLoginButton").GetComponent<Button>().enabled);
            Assert.Empty(Sent("/user/registerOrLoginByWx"));
        }

        [Fact]
        public void TheProfileShowsThePlayerAndCopiesTheId()
        {
            OpenProfile();
            // Shows the userId 7 from the profile reply with its label, and the reputation title
            // for this profile.
            Assert.Equal("ID：7", Text(Info + "UserIdText"));
            Assert.Equal("声望：店小二", Text(Info + "ShengWangText"));
            Do("tap " + Info + "UserIdText");
            // Tapping the id copies only the bare number, without the label.
            Assert.Equal("7", GUIUtility.systemCopyBuffer);
            Do("tap " + Info + "ShengWangDescButton");
            Assert.True(Shown(Info + "DescBgImageButton"));
        }

        [Fact]
        public void AVerifiedPlayerSeesTheRealNameAndIdNumber()
        {
            // A verified reply makes the real-name button open the read-only info view, never the
            // entry form.
            Reply("user/getRealNameInfo", "{\"code\":200,\"data\":{\"isSign\":1,\"idCardName\":\"张三\",\"idCardNumber\":\"110101\"}}");
            OpenProfile();
            const string Rn = "UIDialog/RealNameInfoView/";
            Do("tap " + Info + "RealNameButton");
            // Polls until the name text holds the server's value, since the view may appear before
            // the request returns.
            Assert.True(EngineLoop.RunUntil(() => Shown(Rn + "NameText") && Text(Rn + "NameText") == "张三"));
            Assert.Equal("110101", Text(Rn + "IDCardText"));
            Assert.Null(At("UIDialog/RealNameAuthentication"));
            Do("tap " + Rn + "BackButton", "wait 0.5");
            Assert.Null(At("UIDialog/RealNameInfoView"));
        }

        [Fact]
        public void TheNicknameTakesOneToSixCharacters()
        {
            OpenProfile();
            Do("tap " + Info + "ChangeNameButton");
            // Seven characters exceed the limit and are rejected; the three-character name below
            // passes.
            Do("type UIDialog/ChangeNamePopUp/NameInputField 一二三四五六七", "tap UIDialog/ChangeNamePopUp/SureButton");
            Assert.Contains("请输入正确的昵称", Player.Show());
            Do("type UIDialog/ChangeNamePopUp/NameInputField 新名字", "tap UIDialog/ChangeNamePopUp/SureButton");
            // A successful rename updates both the profile view and the main view's name.
            Assert.True(EngineLoop.RunUntil(() => Text(Info + "UserNameText") == "新名字"));
            Assert.Equal("新名字", Text("FullScreen/MainView/NameBg/Name"));
            Assert.StartsWith("{\"name\":\"新名字\"", Sent("/user/updateUserInfo").Single().Body);
        }

        [Fact]
        public void TheAvatarIsUploadedFromAJpegInTheGalleryAfterACancelledPickAndALostServerIsShown()
        {
            OpenProfile();
            // The first tap finds no gallery image, so the pick is cancelled and nothing is
            // uploaded; the single upload asserted later shows this.
            Do("tap " + Info + "HeadImage");
            // Writes a 2×2 black JPEG at quality 90 into the gallery folder under the test root,
            // so the second tap has an image to pick.
            Directory.CreateDirectory(Path.Combine(root, "data", "Gallery"));
            using (var jpeg = File.Create(Path.Combine(root, "data", "Gallery", "me.jpg")))
                new StbImageWriteSharp.ImageWriter().WriteJpg(new byte[2 * 2 * 3], 2, 2, StbImageWriteSharp.ColorComponents.RedGreenBlue, jpeg, 90);
            // The upload reply returns the stored file's address in msg, and the game must copy it
            // into headImg.
            Reply("common/fileUpload", "{\"code\":200,\"msg\":\"http://127.0.0.1/me.png\"}");
            Do("tap " + Info + "HeadImage");
            Assert.True(EngineLoop.RunUntil(() => Sent("/user/updateUserInfo").Count == 1));
            // The multipart body names the file fileName.png even though the picked file is a
            // JPEG.
            Assert.Contains("filename=fileName.png", Sent("/common/fileUpload").Single().Body);
            Assert.Contains("\"headImg\":\"http://127.0.0.1/me.png\"", Sent("/user/updateUserInfo").Single().Body);
            // With the server stopped, the third tap's request fails and the player must see the
            // network error text instead of a silent failure.
            server.Stop();
            Do("tap " + Info + "HeadImage");
            Assert.True(EngineLoop.RunUntil(() => Player.Show().Contains("网络请求失败")));
        }

        [Fact]
        public void SettingsKeepTheVolumesAndOpenThePhoneAndPrivacyPages()
        {
            // inviterVisible 1 decides which privacy toggle shows its closed image below.
            User("\"isSign\":1,\"inviterVisible\":1");
            OpenSettings();
            Do("slide " + Set + "BgAudioSlider 0.25");
            // Moving the slider to 0.25 is written straight to PlayerPrefs under BgAudio.
            Assert.Equal(0.25f, PlayerPrefs.GetFloat("BgAudio"));
            // Without isNeiCe in the boot settings the bind row is hidden;
            // BindAnAlipayAccountAndSeeIt shows it with isNeiCe.
            Assert.False(Shown(Set + "BindWXRow"));
            Do("tap " + Set + "BindPhoneButton");
            Assert.Equal("13800000000", Text("UIDialog/PhoneInfoView/PhoneText"));
            Do("tap UIDialog/PhoneInfoView/BackButton", "wait 0.5", "tap " + Set + "YSSZButton");
            Assert.True(Shown("UIDialog/YSSZView/WDYQRToggle/CloseImage"));
            Assert.False(Shown("UIDialog/YSSZView/WDHYToggle/CloseImage"));
            Do("tap UIDialog/YSSZView/BackButton", "wait 0.5", "tap " + Set + "GZPTButton", "tap UIDialog/GongZhongHaoView/BackButton", "wait 0.5");
            Assert.Null(At("UIDialog/GongZhongHaoView"));
            Do("tap " + Set + "AboutButton", "tap UIDialog/AboutUsView/YSZCButton");
            Assert.True(Shown("UIDialog/PrivacyAgreementPopUp"));
            Do("tap UIDialog/PrivacyAgreementPopUp/BackButton", "tap UIDialog/AboutUsView/BackButton", "tap " + Set + "BackButton", "wait 0.5");
            // The ?? makes this pass only when both the privacy popup and the settings view are
            // gone.
            Assert.Null(At("UIDialog/PrivacyAgreementPopUp") ?? At("UIDialog/SettingView"));
            // IsSetAudio is set to 1 once the volume has been changed.
            Assert.Equal(1, PlayerPrefs.GetInt("IsSetAudio"));
        }

        [Fact]
        public void BindAnAlipayAccountAndSeeIt()
        {
            Reply("appVersion/getLast", "{\"code\":200,\"data\":{\"appVersionAndroid\":\"1.0.0\"}}");
            // isNeiCe with version 1.0.0 makes the bind row visible, which the Alipay entry needs.
            OpenSettings("{\"isNeiCe\":true}");
            Do("tap " + Set + "BindWXRow/BindWXButton");
            Assert.Equal("去绑定", Text("UIDialog/WXInfoView/ZFBBindStateText"));
            // Submitting the empty Alipay form sends no update.
            Do("tap UIDialog/WXInfoView/BindZFBButton", "tap UIDialog/BindZFBView/SureButton");
            Assert.Empty(Sent("/user/updateUserInfo"));
            Do("type UIDialog/BindZFBView/NameInputField 王五", "type UIDialog/BindZFBView/ZFBInputField w5", "tap UIDialog/BindZFBView/SureButton");
            Assert.True(EngineLoop.RunUntil(() => At("UIDialog/BindZFBView") == null));
            // After binding, the state text shows the name followed by the account in parentheses,
            // and the update body ends with zfbNumber then zfbName.
            Assert.Equal("王五(w5)", Text("UIDialog/WXInfoView/ZFBBindStateText"));
            Assert.EndsWith("\"zfbNumber\":\"w5\",\"zfbName\":\"王五\"}", Sent("/user/updateUserInfo").Single().Body);
            Do("tap UIDialog/WXInfoView/BindZFBButton");
            // A second tap on an already bound account only shows a message.
            Assert.Contains("已绑定", Player.Show());
        }

        [Fact]
        public void EditWeChatQqAndSignature()
        {
            OpenSettings();
            const string Sj = "UIDialog/SJXXInfoView/";
            Do("tap " + Set + "SJXXButton");
            Assert.Equal("77", At(Sj + "QQInputField").GetComponent<InputField>().text);
            // Typing 51 characters against a limit of 50 updates the counter and blocks saving.
            Do("type " + Sj + "PersonSignField " + new string('长', 51), "tap " + Sj + "SureButton");
            Assert.Equal("（51/50）", Text(Sj + "FontNumText"));
            Assert.Contains("个性签名过长", Player.Show());
            // Clearing the WeChat field sends wxNumber as null, not as an empty string; the QQ
            // number is kept.
            Do("type " + Sj + "PersonSignField 你好", "type " + Sj + "WXInputField ", "tap " + Sj + "SureButton");
            Assert.True(EngineLoop.RunUntil(() => At("UIDialog/SJXXInfoView") == null));
            Assert.Contains("\"qqNumber\":\"77\",\"wxNumber\":null,\"personalizedSignature\":\"你好\"", Sent("/user/updateUserInfo").Single().Body);
        }

        [Fact]
        public void AUserWithNoWeChatOrQqNumberOpensTheSocialPopup()
        {
            // The reply is written out in full, not through User, so both numbers can be JSON null
            // and userTel is absent.
            Reply("user/getUserInfo", "{\"code\":200,\"data\":{\"name\":\"老王\",\"userId\":7,\"wxNumber\":null,\"qqNumber\":null,\"personalizedSignature\":\"你好\",\"identity\":1,\"isSign\":1}}");
            OpenSettings();
            Do("tap " + Set + "SJXXButton");
            // Null numbers open as empty fields, while the signature is shown as given.
            Assert.Equal(("", "", "你好"), (At("UIDialog/SJXXInfoView/WXInputField").GetComponent<InputField>().text, At("UIDialog/SJXXInfoView/QQInputField").GetComponent<InputField>().text, At("UIDialog/SJXXInfoView/PersonSignField").GetComponent<InputField>().text));
        }

        [Fact]
        public void DeletingTheAccountAsksFirstAndReturnsToTheStartScreen()
        {
            OpenSettings();
            // The first deletion is refused with code 500, so the confirm dialog stays open for
            // the retry below.
            Reply("user/delUserInfo", "{\"code\":500,\"msg\":\"稍后再试\"}");
            Do("tap " + Set + "ZXZHButton", "tap UIDialog/LoginOutView/SureButton");
            Assert.Equal("您确定要注销账号吗？", Text("UIDialog/PopUp/DescText"));
            Do("tap UIDialog/PopUp/SureButton");
            Assert.True(EngineLoop.RunUntil(() => Player.Show().Contains("稍后再试")));
            Assert.True(Shown("UIDialog/LoginOutView"));

            Reply("user/delUserInfo", "{\"code\":200}");
            // The wait lets the refusal popup close before the second attempt, which succeeds and
            // returns to the start screen. Two delete requests are recorded in total.
            Do("wait 0.5", "tap UIDialog/LoginOutView/SureButton", "tap UIDialog/PopUp/SureButton");
            Until("FullScreen/StartView");
            Assert.Null(At("FullScreen/MainView"));
            Assert.Equal(2, Sent("/user/delUserInfo").Count);
        }

        [Fact]
        public void LoggingOutReturnsToTheStartScreen()
        {
            OpenSettings();
            Do("tap " + Set + "QuitLoginButton");
            Until("FullScreen/StartView");
            Assert.Null(At("FullScreen/MainView"));
            Assert.Null(At("UIDialog/SettingView"));
        }

        [Fact]
        public void TheOldProfileShowsCurrenciesAndExchangesMedals()
        {
            // The old profile reads its currencies from socket replies: 1103 type 0 fills silver
            // (15), type 1 fills gold (3), and 1112 fills prosperity 2500 and the medal count 4.
            Reply("../ws/1103", "{\"code\":200,\"data\":[{\"type\":0,\"popularity\":15},{\"type\":1,\"popularity\":3}]}");
            Reply("../ws/1112", "{\"code\":200,\"data\":{\"userProsperity\":2500,\"maxUnlockLevel\":1,\"userMedalMessage\":{\"destroyedNot\":4}}}");
            Reply("../ws/1113", "{\"code\":200,\"msg\":\"兑换成功\"}");
            LogIn();
            Open("PersonalInfoView");
            const string Old = "FullScreen/PersonalInfoView/";
            Assert.True(EngineLoop.RunUntil(() => Text(Old + "ShuiShouNum") == "数量：4" && Text(Old + "GoldNum") == "3"));
            Assert.Equal("繁荣度：2500", Text(Old + "FangRongDuText"));
            Assert.Equal("15", Text(Old + "SilverNum"));
            Do("tap " + Old + "DuiHuanButton");
            Assert.True(EngineLoop.RunUntil(() => Player.Show().Contains("兑换成功")));
            // The exchange sends count 2 while 4 medals are held, and shows the server's msg.
            Assert.Equal("{\"count\":2}", Sent("1113").Single().Body);
        }

        [Fact]
        public void CustomerServiceCopiesTheQqAndPhoneNumbers()
        {
            Boot();
            Until(Start + "PhoneLoginButton");
            // The customer-service view is opened from the start screen, before login.
            Open("SetCustomerServiceView");
            const string Cs = "UIDialog/SetCustomerServiceView/";
            Do("tap " + Cs + "QQCopyButton2");
            // Each copy button copies the text shown beside it, whatever that text is.
            Assert.Equal(Text(Cs + "QQText2"), GUIUtility.systemCopyBuffer);
            Do("tap " + Cs + "TelCopyButton");
            Assert.Equal(Text(Cs + "TelText"), GUIUtility.systemCopyBuffer);
            Assert.Contains("复制成功", Player.Show());
            Do("tap " + Cs + "BackButton", "wait 0.5");
            Assert.Null(At("UIDialog/SetCustomerServiceView"));
        }

        [Fact]
        public void TheFeedbackPageOnlyCloses()
        {
            Boot();
            Until(Start + "PhoneLoginButton");
            // Like the customer-service test this runs before login, and submitting feedback
            // closes the view without sending any POST.
            Open("FeedbackView");
            Do("type UIDialog/FeedbackView/InputField 卡了", "tap UIDialog/FeedbackView/SureButton", "wait 0.5");
            Assert.Null(At("UIDialog/FeedbackView"));
            Assert.DoesNotContain(server.Requests, r => r.Method == "POST");
        }
    }
}
