/*
 * Bindable tag of a model stream: category and value strings, plus flags for whether it is newly
 * entered and whether it is an Sgrn tag. CategoryFilter is a shared list of tag categories built
 * from SceneGraphRootNode constants and two literal names.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using PelteFen;

namespace ExportUI.Base
{
    /// <summary>
    /// Capture tag information
    /// </summary>
    public class StreamTag : VeoUIBase
    {
        private string _tagCategory;
        public string TagCategory
        {
            get
            {
                return _tagCategory;
            }
            set
            {
                _tagCategory = value;
                OnPropertyChanged("TagCategory");
            }
        }

        private string _tagValue;
        public string TagValue
        {
            get
            {
                return _tagValue;
            }
            set
            {
                _tagValue = value;
                OnPropertyChanged("TagValue");
            }
        }

        private bool _isNewTag;
        public bool IsNewTag
        {
            get
            {
                return _isNewTag;
            }
            set
            {
                _isNewTag = value;
                OnPropertyChanged("IsNewTag");
            }
        }

        private bool _isSgrnTag;
        public bool IsSgrnTag
        {
            get
            {
                return _isSgrnTag;
            }
            set
            {
                _isSgrnTag = value;
                OnPropertyChanged("IsSgrnTag");
            }
        }

        /// <summary>
        /// Static readonly and wrapped in ReadOnlyCollection, so it is built once and callers
        /// cannot add or remove entries. Contains checks scan its seven entries in order.
        /// </summary>
        public static readonly ReadOnlyCollection<string> CategoryFilter =
            new ReadOnlyCollection<string>(new List<string>()
            {
                SceneGraphRootNode.TAG_LEVEL,
                SceneGraphRootNode.TAG_MATERIALNAME_CAD,
                SceneGraphRootNode.TAG_PHYSICAL_TYPE,
                SceneGraphRootNode.TAG_USER,
                SceneGraphRootNode.TAG_OVERSIZED_GEOM,
                "Revit_Family_Type",
                "Revit_Function"
            });
    }
}
