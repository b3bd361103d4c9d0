using UnityEngine;

namespace SmartLocalization.Editor
{
    /// <summary>
    /// Very simple automatic text field localization component.
    /// To work as intended, as GameObject with this component
    /// should also have a single UI Text component.
    /// </summary>
    [RequireComponent(typeof(UnityEngine.UI.Text))]
    public class LocalizedText : MonoBehaviour
    {
        /// <summary>
        /// The textObject that is the target of this LocalizedText.
        /// </summary>
        private UnityEngine.UI.Text textObject;
        
        /// <summary>
        /// The localized key for the localized value.
        /// </summary>
        public string localizedKey = "INSERT_KEY_HERE";

        /// <summary>
        /// Start this instance.
        /// </summary>
        private void Start()
        {
            // This is cached before subscribing, because OnChangeLanguage writes to it straight
            // away.
            textObject = GetComponent<UnityEngine.UI.Text>();

            LanguageManager languageManager = LanguageManager.Instance;
            //Subscribe to the change language event
            languageManager.OnChangeLanguage += OnChangeLanguage;
            //Force first localization update.
            OnChangeLanguage(languageManager);
        }

        /// <summary>
        /// Ons the destroy, unsubscribe to the OnChangeLanguage event.
        /// </summary>
        private void OnDestroy() 
        {
            // Instance is only touched when a manager exists, since this can run during teardown.
            if (LanguageManager.HasInstance)
            {
                LanguageManager.Instance.OnChangeLanguage -= OnChangeLanguage;
            }
        }

        /// <summary>
        /// Ons the change language, sets the UI Text value
        /// to the localized value.
        /// </summary>
        /// <param name="thisLanguageManager">This language manager.</param>
        private void OnChangeLanguage(LanguageManager thisLanguageManager) 
        {
            // This reads through LanguageManager.Instance rather than the passed manager. An
            // unknown key gives whatever GetTextValue returns for it.
            textObject.text = LanguageManager.Instance.GetTextValue(localizedKey);
        }
    }
}
