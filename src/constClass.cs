/*
 * Holds compile-time constants used elsewhere: an HTTP scheme prefix, server-side script paths, a
 * loopback address, a user-agent text, the settings file name, message strings for several error
 * kinds, and the default VLC location.
 */
using System.Windows.Forms;

namespace WindowsFormsApplication1
{
    class constClass
    {
        public const string PROTOCOL = "http://";
        /// <summary>
        /// Each path begins with a slash and carries no host or port.
        /// </summary>
        public const string URL_SESSION_START = "/php/session_start.php";
        public const string URL_SESSION_START_USER = "/php/session_start_user.php";
        public const string URL_CONTINUE_SESSION = "/php/session_continue.php";
        public const string URL_SESSION_END = "/php/session_finish.php";
        public const string URL_M2TS = "/cgi-bin/movie_sp.cgi";
        public const string URL_SET_STREAM = "/php/send_setting.php";
       public const string URL_GET_CAM_INFO = "/cgi-bin/hello.cgi";
       public const string LOCALHOST = "127.0.0.1";
       public const string USERAGENT = "GV-LS STREAMER";
       public const string SETTING_FILENAME = "setting_m2ts.xml";

       public const string MESSAGE_AUTH_ERROR = "認証できません。ユーザー名とパスワードを確認してください";
       public const string MESSAGE_SERVER_ERROR = "カメラが応答していません。他に接続しているPC、アプリケーションがある場合は切断してください。\n接続しているPC、アプリケーションが無い場合はカメラの電源を入れなおしてから再度試してください。";
       public const string MESSAGE_TIMEOUT_ERROR = "接続がタイムアウトしました。ネットワークの接続状態を確認してください";
       public const string MESSAGE_OTHER_ERROR = "接続できません。カメラの状態を確認してください";
       public const string MESSAGE_UNKNOWN_ERROR = "エラーが発生しました";
       /// <summary>
       /// The path ends with a backslash, so appending DEFAULT_VLC_EXE gives a complete executable
       /// path.
       /// </summary>
       public const string DEFAULT_VLC_PATH = "C:\\Program Files\\VideoLAN\\VLC\\";
       public const string DEFAULT_VLC_EXE = "vlc.exe";
    }
}
