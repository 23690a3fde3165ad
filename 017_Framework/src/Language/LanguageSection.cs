/*
 * Config section model read by Language. Its "default" attribute gives the file suffix used when
 * no culture matches, and its Settings collection maps culture names as keys to resource file
 * suffixes as values.
 */
using System.Configuration;

namespace Framework.Language
{
    public class LanguageSection : ConfigurationSection
    {
        private const string defaultString = "default";
        private const string settingsString = "Settings";

        [ConfigurationProperty(defaultString)]
        public string DefaultLan
        {
            get
            {
                return this[defaultString].ToString();
            }
            set
            {
                this[defaultString] = value;
            }
        }

        /// <summary>
        /// Because IsDefaultCollection is false, the key/value entries must sit inside a child
        /// element named Settings.
        /// </summary>
        [ConfigurationProperty(settingsString, IsDefaultCollection = false)]
        public KeyValueConfigurationCollection Settings
        {
            get
            {
                return (KeyValueConfigurationCollection)this[settingsString];
            }
            set
            {
                this[settingsString] = value;
            }
        }
    }
}
