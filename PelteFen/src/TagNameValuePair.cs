using System;

namespace PelteFen
{
    /// <summary>
    /// A tag on a scene graph node: a category name and a value. Equal name and value make
    /// equal tags (they key the root node's tag maps). NULL_TAG stands for "no tag".
    /// </summary>
    [Serializable]
    public class TagNameValuePair
    {
        public static readonly TagNameValuePair NULL_TAG = new TagNameValuePair(null, null);

        private readonly string tagName;
        private readonly string tagValue;

        public TagNameValuePair(string tagName, string tagValue)
        {
            this.tagName = tagName;
            this.tagValue = tagValue;
        }

        public string TagName { get { return tagName; } }

        public string TagValue { get { return tagValue; } }

        //! hashed from the tag name only, so all tags of one category share it
        public int TagNameLookupCode
        {
            get { return tagName == null ? 0 : tagName.GetHashCode(); }
        }

        public override bool Equals(object obj)
        {
            var other = obj as TagNameValuePair;
            return other != null && string.Equals(tagName, other.tagName) && string.Equals(tagValue, other.tagValue);
        }

        public override int GetHashCode()
        {
            return TagNameLookupCode * 31 + (tagValue == null ? 0 : tagValue.GetHashCode());
        }

        public override string ToString()
        {
            return tagName + "=" + tagValue;
        }
    }
}
