using System;
using System.Resources;
using System.Collections;
using System.Collections.Generic;

namespace Framework.Language
{
    /// <summary>
    /// ResourcesManagement class. 资源管理类
    /// </summary>
    [Serializable]
    public class ResourcesManagement
    {

        #region Variables

        /// <summary>
        /// The Key is the Name of button,Text of lable;
        /// The Value is a string value of corresponding resource path.
        /// </summary>
        private Dictionary<string, string> list = null;

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new ResourcesManagement with the specified resource path.
        /// </summary>
        /// <param name="path">System resource file path</param>
        /// <example> This sample shows how to call the <see cref="Language.ResourcesManagement(Path)"/> constructor.
        /// <code>
        /// crm = new Language.ResourcesManagement("Resources.resx");
        /// </code>
        /// </example>
        public ResourcesManagement(string path)
        {
            // The constructor throws if the file is missing or malformed.
            ResXResourceReader resourcereader = new ResXResourceReader(path);

            IDictionaryEnumerator enumerator = resourcereader.GetEnumerator();
            list = new Dictionary<string, string>();

            //One step.reg all items to list.
            while (enumerator.MoveNext())
            {
                if (enumerator.Value != null)
                {
                    // Only spaces are trimmed; tabs and newlines stay. Add throws if a key appears
                    // twice.
                    list.Add(enumerator.Key.ToString(), enumerator.Value.ToString().Trim(' '));
                }
            }
            resourcereader.Close();

        }

        public ResourcesManagement()
        {
            list = new Dictionary<string, string>();
        }

        #endregion

        #region Apply resource functions

        /// <summary>
        /// Applies resources function.
        /// </summary>
        /// <param name="name">A string value need to be found in the resource.</param>
        /// <param name="defaultvalue">A default return value if search fails, Empty as default.</param>
        /// <returns>A string value.</returns>
        /// <example> This sample shows how to call the <see cref="Language.ResourcesManagement.GetString(name,defaultvalue)"/> method.
        /// <code>
        /// strValue =crm.GetString("butAdd.Text","Lable value");			
        /// </code>
        /// </example>
        public string GetString(string name, string defaultvalue = "")
        {
            //Initialize.
            string strValue = defaultvalue;

            if (name == null)
                return strValue;

            //if the name contained, found the first value.
            if (list.ContainsKey(name))
            {
                list.TryGetValue(name, out strValue);
            }

            return strValue;
        }


        ///<summary>
        /// Applies Resources
        /// </summary>
        /// <param name="value">Control element or other object;
        /// concrete implementation class of MenuItem,Button,LinkLable,GroupBox,lable or etc
        ///</param>
        ///<param name="objectValue">
        /// A string value which correspond to some attribute of the key in the resouce,
        /// ep:butAdd, gbSearch, menuItem1.
        ///</param>
        /// <example> This sample shows how to call the <see cref="Language.ResourcesManagement.ApplyResources(object,objectValue)"/> method of a Button class.
        /// <code>
        /// crm.ApplyResources(butAdd,butAdd.Name);
        ///	</code>
        /// </example>
        public void ApplyResources(object value, string objectValue)
        {
            Type type = value.GetType();

            // Text takes precedence: Caption is tried only when the type has no Text property.
            System.Reflection.PropertyInfo piText = type.GetProperty("Text");

            System.Reflection.PropertyInfo piCaption = type.GetProperty("Caption");

            string strValue = string.Empty;
            if (piText != null)
            {
                // The key is built as "<name>.Text", for example "butAdd.Text"; if the key is
                // absent the control keeps its current text.
                if (list.ContainsKey(objectValue + "." + piText.Name))
                {
                    list.TryGetValue(objectValue + "." + piText.Name, out strValue);
                    piText.SetValue(value, strValue, null);
                }
            }
            else if (piCaption != null)
            {
                if (list.ContainsKey(objectValue + "." + piCaption.Name))
                {
                    list.TryGetValue(objectValue + "." + piCaption.Name, out strValue);
                    piCaption.SetValue(value, strValue, null);
                }
            }
        }
        #endregion

    }
}
