/*
 * Named group of export parameters for a source application, plus a shared SPECIAL category
 * holding a single "Revit Element ID" parameter. Equality and hashing use CategoryName only,
 * matching the key-only scheme of ExportParameter, so categories work as dictionary keys such as
 * DataStreamInfo.newParameterMap.
 */
using System;
using System.Collections.Generic;

namespace ExportUI.Base
{
    public class ExportParameterCategory : IEquatable<ExportParameterCategory>
    {
        public string SourceApplication;
        public string CategoryName;

        public List<ExportParameter> ParametersInCategory;

        private static ExportParameterCategory _SPECIAL_REVIT_CAT;
        /// <summary>
        /// Built on first read and then reused, so every caller gets the same instance and the same
        /// list. Its one parameter has a null category, not this one, and both flags off.
        /// </summary>
        public static ExportParameterCategory SPECIAL_REVIT_CAT
        {
            get
            {
                if (_SPECIAL_REVIT_CAT == null)
                {
                    ExportParameterCategory specialRevitCategory = new ExportParameterCategory("SPECIAL");

                    ExportParameter elementIdParam = new ExportParameter(null, "Revit Element ID", false, false);

                    List<ExportParameter> specialRevitCatParamList = new List<ExportParameter>();
                    specialRevitCatParamList.Add(elementIdParam);

                    specialRevitCategory.ParametersInCategory = specialRevitCatParamList;

                    _SPECIAL_REVIT_CAT = specialRevitCategory;
                }

                return _SPECIAL_REVIT_CAT;
            }
        }

        /// <summary>
        /// Only the name is set. SourceApplication and ParametersInCategory remain null.
        /// </summary>
        public ExportParameterCategory(string catName)
        {
            this.CategoryName = catName;
        }

        public bool Equals(ExportParameterCategory other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return this.CategoryName.Equals(other.CategoryName);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ExportParameterCategory))
            {
                return false;
            }

            return this.Equals((ExportParameterCategory) obj);
        }

        /// <summary>
        /// Same character-sum hash as ExportParameter. It ignores letter order, so names with the
        /// same letters collide but still compare unequal. A null CategoryName throws.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 0;

            // ok, sort of lame
            foreach (char c in CategoryName) hash += c * 17;
            return hash; 
        }

        public override string ToString()
        {
            return this.CategoryName;
        }
    }
}
