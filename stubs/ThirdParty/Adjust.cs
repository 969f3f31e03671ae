// Stand-in for the adjust attribution SDK (com.adjust.sdk) as SdkInterface calls it: it takes the
// config and the events and sends nothing anywhere.
using System;
using System.Collections.Generic;

namespace com.adjust.sdk
{
    public enum AdjustEnvironment
    {
        Sandbox,
        Production,
    }

    public enum AdjustLogLevel
    {
        Verbose,
        Debug,
        Info,
        Warn,
        Error,
        Assert,
    }

    public class AdjustAttribution
    {
        public string trackerToken;
        public string trackerName;
        public string network;
        public string campaign;
        public string adgroup;
        public string creative;
        public string clickLabel;
    }

    public class AdjustConfig
    {
        public string appToken;
        public AdjustEnvironment environment;
        public AdjustLogLevel logLevel = AdjustLogLevel.Info;
        public bool eventBufferingEnabled;
        public Action<AdjustAttribution> attributionChangedDelegate;
        public string sceneName;

        public AdjustConfig(string appToken, AdjustEnvironment environment)
        {
            this.appToken = appToken;
            this.environment = environment;
        }

        public void setLogLevel(AdjustLogLevel logLevel)
        {
            this.logLevel = logLevel;
        }

        public void setEventBufferingEnabled(bool eventBufferingEnabled)
        {
            this.eventBufferingEnabled = eventBufferingEnabled;
        }

        public void setAttributionChangedDelegate(Action<AdjustAttribution> attributionChangedDelegate, string sceneName)
        {
            this.attributionChangedDelegate = attributionChangedDelegate;
            this.sceneName = sceneName;
        }
    }

    public class AdjustEvent
    {
        public string eventToken;

        public AdjustEvent(string eventToken)
        {
            this.eventToken = eventToken;
        }
    }

    public class Adjust
    {
        // Set by start; null until the SDK has been started.
        public static Adjust instance;

        public AdjustConfig config;
        public bool paused;
        // Events taken while started; nothing is sent.
        public List<AdjustEvent> trackedEvents = new List<AdjustEvent>();

        public static void start(AdjustConfig adjustConfig)
        {
            instance = new Adjust();
            instance.config = adjustConfig;
        }

        public static void trackEvent(AdjustEvent adjustEvent)
        {
            if (instance == null)
            {
                return;
            }
            instance.trackedEvents.Add(adjustEvent);
        }

        public void onPause()
        {
            paused = true;
        }

        public void onResume()
        {
            paused = false;
        }
    }
}
