/*
 * One shared configuration object whose preview flag starts false until set.
 */
namespace LabFramework
{
    public class AppConfig
    {
        public static readonly AppConfig Instance = new AppConfig();

        public bool AppIsPreView;
    }
}
