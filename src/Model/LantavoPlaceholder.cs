namespace De.Lantavo.Common.Model
{
    using System;
    using System.Runtime.Serialization;

    /// <summary>
    ///This represents a placeholder which is used within the Variable Printing module.
    /// </summary>
    [DataContract]
    public class LantavoPlaceholder : LantavoListEntry<LantavoPlaceholder, ScpPlaceholderIconKey>
    {
        /// <summary>
        /// The name of the Description property
        /// </summary>
        public const string DescriptionPropertyName = "Description";

        #region Fields

        /// <summary>
        /// Backing field for the Description property
        /// </summary>
        private string _description;
        #endregion // Fields

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="LantavoPlaceholder"/> class.
        /// </summary>
        public LantavoPlaceholder()
        {
            this.Description = string.Empty;
            this.TagType = LantavoTagType.SystemTag;
            this.IsActive = true;
        }

        #endregion //Ctors

        #region Properties

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        [DataMember]
        public string Description
        {
            get { return this._description; }
            set
            {
                if (value != null)
                {
                    this._description = value;
                    this.OnPropertyChanged(DescriptionPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the variable text.
        /// </summary>
        /// <value>The variable text.</value>
        public string VariableText => "{" + this.DisplayName + "}";

        #endregion // Properties

        public override bool ValueEquals(LantavoPlaceholder other, bool ignoreId, bool ignoreIsActive)
        {
            if (!this.ValueEqualsBase(other, ignoreId, ignoreIsActive))
            {
                return false;
            }

            if (string.Compare(this.Description, other.Description, StringComparison.OrdinalIgnoreCase) != 0)
            {
                return false;
            }

            return true;
        }

        public override bool ContentEquals(LantavoPlaceholder other)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            if (this.GetType() != other.GetType())
            {
                return false;
            }

            if (this.Description != other.Description || this.DisplayName != other.DisplayName)
            {
                return false;
            }

            return true;
        }

        public override bool CopyContentFrom(LantavoPlaceholder sourceEntry, bool ignoreId)
        {
            if (!this.CopyContentFromBase(sourceEntry, ignoreId))
            {
                return false;
            }

            this.Description = sourceEntry.Description;

            return true;
        }
    }
}
