/*
 * Attribute that only stores five display-related values, set as named arguments, and returns them
 * unchanged. It holds no logic, so any meaning comes from code that reads it through reflection.
 */
using System;

namespace Framework.Global.Enviroment
{
    /// <summary>
    /// The attribute can go on any target and can appear more than once on the same one, so a
    /// reader may get several instances. Properties left unset keep null, 0 or false.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class Reportable : Attribute
    {
        private string altName;
        private int lenFactor;
        private bool defShow;
        private string relationField;
        private string translationName;

        public string AlternateName
        {
            set
            {
                altName = value;
            }
            get
            {
                return altName;
            }
        }

        public int LenFactor
        {
            set
            {
                lenFactor = value;
            }
            get
            {
                return lenFactor;
            }
        }

        public bool DefaultShow
        {
            set
            {
                defShow = value;
            }
            get
            {
                return defShow;
            }
        }

        public string RelationField
        {
            set
            {
                relationField = value;
            }
            get
            {
                return relationField;
            }
        }

        public string TranslationName
        {
            set
            {
                translationName = value;
            }
            get
            {
                return translationName;
            }
        }

    }
}
