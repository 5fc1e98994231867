/*
 * Receives string callbacks from the native SDK layer on a singleton MonoBehaviour, with one
 * public method per event. Login is the main path. callback_login splits the result into user
 * name, account and extra data, copies platform and channel details from SDKProxy into Global,
 * runs and clears the one-shot loginCallback, and reports to ApmSimpleLogger when login took more
 * than 30 seconds. Login failure is logged as an APM error, and logout shows a confirm dialog
 * whose button calls RestartGame. Most handlers for voice, sharing, image upload, chat, platform
 * pages, controller input and payment have empty bodies.
 */
using System;
using System.Collections;
using Assets.Scripts.Utils;
using Plugins.Utils;
using UnityEngine;
using Assets.Scripts.SDK;
using Assets.Scripts.Core.Net;

namespace Assets.Scripts.SDK
{
    public class SDKCallbackManager : SingletonMonoBehavior<SDKCallbackManager>
    {
        /// <summary>
        /// Invoked once after a login callback and then set to null, so a caller must assign it
        /// again for each login.
        /// </summary>
        public Action loginCallback;

        public void callback_showConfirm(string data)
        {
            SDKProxy.instance.callback_showConfirm(data);
        }

        public void callback_SDK(string data)
        {
        }

        public void callback_loginFailed(string data)
        {
            string logMsg = string.Format("蜂鸟sdk登录失败：{0}", data);
            // Reports the raw failure data under the SDK-login-failed APM code.
            ApmSimpleLogger.Error((int)ApmErrorCode.CORE_ERROR_NO_SDK_LOGIN_FAILED, logMsg);
        }

        public void callback_login(string result)
        {
            // Fields are separated by the literal |@#@|; StringSplitOptions.None keeps empty
            // fields, so each field stays at a fixed position.
            string[] paramArray = result.Split(new string[] { "|@#@|" }, StringSplitOptions.None);
            // With fewer than 3 fields the previous Global user values are kept, while the
            // platform fields below are still refreshed.
            if (paramArray != null && paramArray.Length >= 3)
            {
                Global.uname = paramArray[0];
                Global.account = paramArray[1];
                // The account also becomes the uid attached to later APM reports.
                ApmSimpleLogger.instance.uid = Global.account;
                
                Global.ext = paramArray[2];
            }

            Global.sdkPlatform = SDKProxy.instance.getPlatformTag();
            // int.Parse throws when the SDK returns a platform id that is not an integer, and then
            // loginCallback is never reached.
            Global.sdkPlatformId = int.Parse(SDKProxy.instance.getPlatformId());
            Global.rawFNPTag = SDKProxy.instance.getRawFNPTag();
            Global.rawFNPid = SDKProxy.instance.getRawFNPid();
            Global.sdkChannel = SDKProxy.instance.getSyChannel();
            Log.Warn(LogTag.sdk, "====== SDK: sdkPlatform: {0}, sdkPlatformId: {1}, rawFNPTag: {2}, rawFNPid: {3},sdkChannel: {4},uname:{5},account:{6},ext:{7}",
                Global.sdkPlatform, Global.sdkPlatformId, Global.rawFNPTag, Global.rawFNPid, Global.sdkChannel,
                Global.uname, Global.account, Global.ext);

            if (loginCallback != null)
            {
                loginCallback();
                loginCallback = null;
            }

            // Measured in real seconds from GameMain.Instance.startLoginTime; e.g. a start at 12.0
            // and a callback at 45.5 give 33.5, which is reported as a timeout.
            float loginProcessTime = Time.realtimeSinceStartup - GameMain.Instance.startLoginTime;
            if(loginProcessTime > 30)
            {
                ApmSimpleLogger.Error((int)ApmErrorCode.CORE_ERROR_SDK_LOGIN_TIME_OUT, string.Format("sdk登陆超时，耗时：{0}秒", loginProcessTime));
            }
        }

        void initServerListForLoginValidate()
        {
        }

        /// <summary>
        /// Coroutine that requests url and waits for it. It passes on the error text, plus the
        /// response body only when there was no error. The request is disposed before
        /// loginValidateCallback runs.
        /// </summary>
        IEnumerator loginValidate(string url)
        {

            WWW request = new WWW(url);
            yield return request;
            string error = request.error;
            string msg = null;
            if (string.IsNullOrEmpty(request.error))
            {
                msg = request.text;
            }
            request.Dispose();
            loginValidateCallback(error, msg);
        }

        void loginValidateCallback(string error, string msg)
        {
        }

        void onServerList()
        {
        }

        public void callback_switchUser(string result)
        {
        }

        public void callback_loginOut(string result)
        {
            // Shows a dialog with a title, a message and one labelled button whose action calls
            // RestartGame; the second button label is empty.
            SDKProxy.instance.showConfirm("提示", "注销帐号成功，请重新登录继续游戏", "重新登录", string.Empty,
                    () =>
                    {
                        RestartGame();
                    }, null);
        }

        void RestartGame()
        {
        }

        #region 语音
        public void callback_speechInit(string result)
        {
        }

        public void callback_speechOnError(string error)
        {
        }

        public void callback_speechEndTalk(string result)
        {
        }

        public void callback_speechTalkText(string text)
        {
        }

        public void callback_speechPlayEndTalk(string result)
        {
        }

        //PCM录音转换为mp3成功之后的回调
        public void callback_pcmToMp3Success(string outputPath)
        {
        }
        public void callback_pcmToMp3Err(string msg)
        {
        }
        public void callback_ReceiveUploadVoice(string vcode)
        {
        }
        public void callback_ReceiveUploadVoiceErr(string msg)
        {
        }
        public void callback_ReceiveDownloadVoice(string msg)
        {
            // Expects at least two comma-separated parts, path first and source second; with no
            // comma, paramArr[1] throws IndexOutOfRangeException.
            string[] paramArr = msg.Split(new char[] { ',' });
            string path = paramArr[0];
            string source = paramArr[1];
        }
        public void callback_ReceiveDownloadVoiceErr(string msg)
        {
        }
        public void callback_speechStopPlayTalk(string msg)
        {
        }
        #endregion

        #region 分享
        //成功回调
        public void callback_shareSuccess(string result)
        {

        }
        //失败回调
        public void callback_shareFail(string result)
        {
        }
        //取消回调
        public void callback_shareCancel(string result)
        {

        }
        #endregion

        #region 获取分享内容
        //获取分享内容成功回调
        public void callback_getShareInfoSuccess(string param)
        {
        }
        //获取分享内容失败回调
        public void callback_getShareInfoFail(string msg)
        {
        }
        #endregion

        #region 上传图片
        //上传图片成功回调
        public void callback_uploadImageSuccess(string url)
        {
        }
        //上传图片失败回调
        public void callback_uploadImageFail(string result)
        {
        }
        #endregion

        #region 开黑聊天
        //登录成功后的回调，多通道参数回调
        public void callback_onLoginSucessedResp(string msg)
        {
            // Splits the message into an id and a token at the comma; a message without a comma
            // throws at paramArr[1].
            string[] paramArr = msg.Split(new char[] { ',' });
            string yunvaId = paramArr[0];
            string token = paramArr[1];
        }
        //登录失败回调，多通道参数回调
        public void callback_onLoginFailResp(string msg)
        {
        }
        //注销成功回调，多通道参数回调
        public void callback_onLogoutResp(string msg)
        {
        }
        //type 1 for startMicResp 2 for stopMicResp
        public void callback_onMicResp(string actionType)
        {
        }

        public void callback_onMicFailResp(string msg)
        {
        }

        //onMicEnable:是否允许使用语音
        public void callback_onMicEnable(string msg)
        {
        }

        //Notification 上传语音消息operatorType:0 上传语音到服务器，1 停止上传,duration:-1，时长未知，大于0 语音时长，result:0 上传成功，-1 上传失败， message：提示消息，url
        public void callback_onUploadVoiceMessageSucessedResp(string msg)
        {
            // The first part is the operator type and the second the url; this needs at least one
            // comma in the message.
            string[] paramArr = msg.Split(new char[] { ',' });
            string operatorType = paramArr[0];
            string url = paramArr[1];
        }

        //Notification 上传语音消息失败
        public void callback_onUploadVoiceMessageFailResp(string msg)
        {
        }

        public void callback_onSendRealTimeVoiceMessageResp(string msg)
        {
        }

        //实时语音回调，在其他端使用实时语音接口，当前接收者来判断是否播放此条语音消息
        public void callback_onRealTimeVoiceMessageNotify(string yunvaId)
        {
        }
        #endregion

        #region 平台界面

        public void callback_openChuShouTvSuccess(string data)
        {
        }
        public void callback_openChuShouTvFail(string msg)
        {

        }

        public void callback_openPopPageSuccess(string data)
        {
        }
        public void callback_openPopPageFail(string msg)
        {

        }

        #endregion

        #region 蜂鸟语录

        #region 假摇杆事件回调
        /// <summary>
        /// Controller event handlers; each body is empty.
        /// </summary>
        public void handshank_onButtonUpEvent(string data)
        {
        }
        public void handshank_onButtonDownEvent(string data)
        {
        }
        public void handshank_onButtonPressEvent(string data)
        {
        }
        public void handshank_onPadUpEvent(string data)
        {
        }
        public void handshank_onPadDownEvent(string data)
        {
        }
        public void handshank_onStickEvent(string data)
        {
        }
        #endregion

        #endregion

        #region 支付内购

        //付款成功的回掉
        public void callback_payOnSucceed(string msg)
        {

        }

        //付款失败的回调
        public void callback_payOnFailed(string msg)
        {
        }

        //取消付款的回掉
        public void callback_payOnCancel(string msg)
        {

        }

        #endregion

    }
}
