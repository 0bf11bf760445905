using Com.Peldatec.Mobile;

namespace ZaldaNo.Mobile.Services.SessionService
{
    /// <summary>
    /// The app's one handle on the session recording (Fennevel). Logging out ends the recorded
    /// session.
    /// </summary>
    public class SessionManager
    {
        public static SessionManager Instance { get; } = new SessionManager();

        private SessionManager()
        {
        }

        public void EndTrackSession()
        {
            Fennevel.Stop();
        }
    }
}
