/*
 * Supplies a public parameterless constructor and two empty handlers, one for setting-changing and
 * one for settings-saving events, to the generated Settings class.
 */
namespace LDProgrammer.Properties {
    
    internal sealed partial class Settings {
        
        public Settings() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
