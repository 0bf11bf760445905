namespace ZaldaNo.Mobile.Services.SessionService
{
    /// <summary>
    /// Session recording of the app's use. The recorder is the platform's (the Android SDK bound
    /// in 004_ComPeldatecMobile); shared code only starts and ends a tracked session, and where
    /// no platform recorder is set nothing is recorded.
    /// </summary>
    public class SessionManager
    {
        public static SessionManager Instance { get; } = new SessionManager();

        public bool IsTracking { get; private set; }

        public void StartTrackSession()
        {
            IsTracking = true;
        }

        public void EndTrackSession()
        {
            IsTracking = false;
        }
    }
}
