namespace BralaFen.Properties
{
    /// <summary>
    /// The project's application settings, imported by DesignerForm.
    /// </summary>
    internal sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());
    }
}
