/*
 * Bindable model of one exportable parameter: its key, optional category, whether to export it,
 * whether to turn it into a tag, and an optional tag alias. The derived view values (alias
 * visibility, rename button enablement, label and alignment) are computed from _tagAlias and
 * _createTag on every read. Equality and hashing use only ParamKey, so List.Contains and
 * dictionary lookups treat parameters with the same key as equal whatever their category or flags.
 */
using System;
using System.Windows;
using System.Text;

namespace ExportUI.Base
{
    public class ExportParameter : VeoUIBase, IEquatable<ExportParameter>
    {
        private ExportParameterCategory _paramCategory;

        public ExportParameterCategory ParamCategory
        {
            get
            {
                return _paramCategory;
            }
            set
            {
                _paramCategory = value;
                OnPropertyChanged("ParamCategory");
            }
        }

        private string _paramKey;

        public string ParamKey
        {
            get
            {
                return _paramKey;
            }
            set
            {
                _paramKey = value;
                OnPropertyChanged("ParamKey");
            }
        }

        private bool? _export;

        public bool? Export
        {
            get
            {
                return _export;
            }
            set
            {
                _export = value;
                OnPropertyChanged("Export");
            }
        }

        private bool? _createTag;

        public bool? CreateTag
        {
            get
            {
                return _createTag;
            }
            set
            {
                _createTag = value;
                OnPropertyChanged("CreateTag");
                OnPropertyChanged("AliasButtonEnabled");
            }
        }

        private string _tagAlias = "";      // private variable name is _tagAlias, not _alias

        public string TagAlias
        {
            get
            {
                return _tagAlias;
            }
            set
            {
                _tagAlias = value;
                OnPropertyChanged("TagAlias");
                OnPropertyChanged("AliasTextVisible");
                OnPropertyChanged("AliasButtonContent");
                OnPropertyChanged("AliasButtonAlignment");
            }
        }

        /// <summary>
        /// Only the exact empty string hides the alias text. A null alias does not equal "" and so
        /// shows Visible.
        /// </summary>
        public Visibility AliasTextVisible
        {
            get
            {
                if (_tagAlias == "")
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// True only when CreateTag is true. Both false and null disable the button.
        /// </summary>
        public bool AliasButtonEnabled
        {
            get
            {
                if (_createTag != null && (bool) _createTag)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// A full " Rename... " label when no alias exists and a short " ... " once one does. The
        /// padding spaces are part of the text.
        /// </summary>
        public string AliasButtonContent
        {
            get
            {
                if (_tagAlias == "")
                {
                    return " Rename... ";
                }
                return " ... ";
            }
        }

        /// <summary>
        /// Pairs with AliasButtonContent: the wide label stretches across the row, and the short
        /// one sits at the right beside the alias text.
        /// </summary>
        public string AliasButtonAlignment
        {
            get
            {
                if (_tagAlias == "")
                {
                    return "Stretch";
                }
                return "Right";
            }
        }


        /// <summary>
        /// Base constructor that every other overload chains to: no category, both flags false
        /// rather than null, and an empty alias.
        /// </summary>
        public ExportParameter(string paramKey)
        {
            this._paramCategory = null;
            this._paramKey = paramKey;
            this._export = false;
            this._createTag = false;
            this._tagAlias = "";
        }

        public ExportParameter(string paramKey, bool export, bool tag)
            :this(paramKey)
        {
            this._export = export;
            this._createTag = tag;
        }

        public ExportParameter(string paramKey, bool export, bool tag, string alias)
            : this(paramKey, export, tag)
        {
            this._tagAlias = alias;
        }

        /// <summary>
        /// Chains through the (key, export, tag) overload and then adds the category. The alias
        /// overload below chains here and sets the alias last.
        /// </summary>
        public ExportParameter(ExportParameterCategory paramCat, string paramKey, bool export, bool tag)
            : this(paramKey, export, tag)
        {
            this._paramCategory = paramCat;
        }

        public ExportParameter(ExportParameterCategory paramCat, string paramKey, bool export, bool tag, string alias)
            : this(paramCat, paramKey, export, tag)
        {
            this._tagAlias = alias;
        }

        //  for List.Contains()
        //  http://msdn.microsoft.com/en-us/library/ms132151.aspx
        //  A given type only needs to implement IEquatable<T> or Equal to support List.Contains()

        public bool Equals(ExportParameter other)
        {
            // Compares ParamKey alone, calling Equals on this instance's key, so that key must be
            // non-null.
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.ParamKey.Equals(other.ParamKey);
        }

        /// <summary>
        /// Routes to the typed Equals. Null and objects of any other type are unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is ExportParameter))
            {
                return false;
            }

            return this.Equals((ExportParameter) obj);
        }

        /// <summary>
        /// Sums each character code times 17. For example, key "AB" gives 65*17 + 66*17 = 2227.
        /// Keys with the same letters in another order, such as "BA", get the same hash but still
        /// compare unequal in Equals. A null ParamKey throws here.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;

            // ok, sort of lame
            foreach (char c in ParamKey) hash += c * 17;
            return hash; 
        }

        /// <summary>
        /// Format is category:key:[alias] followed by flags. For example, category Dimensions, key
        /// Width, alias W with export on and tag off gives "Dimensions:Width:[W] export". Without a
        /// category the string starts with the colon.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            if (this._paramCategory != null)
            {
                sb.Append(this._paramCategory);
            }

            sb.Append(":" + this._paramKey + ":");
            if (this.TagAlias != "")
            {
                sb.Append("[" + this.TagAlias + "]");
            }

            if (this.Export != null && (bool)this.Export)
            {
                sb.Append(" export");
            }

            if (this.CreateTag != null && (bool)this.CreateTag)
            {
                sb.Append(" tag");
            }

            return sb.ToString();
        }
    }
}
