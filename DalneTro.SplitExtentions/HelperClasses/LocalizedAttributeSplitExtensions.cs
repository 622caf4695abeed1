/*
 * Supplies an attribute description that is looked up on each read through Localization.GetString,
 * using the constructor's key and fallback text, then wrapped in an optional prefix and postfix.
 */
using System.ComponentModel;
using Ac.Mui;

namespace DalneTro.SplitExtentions.HelperClasses
{
	public class LocalizedAttributeSplitExtensions : DescriptionAttribute
	{
		private string _defaultValue;
		private string _postfix;
		private string _prefix;

		public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue, string prefix, string postfix)
			: base(displayNameKey)
		{
			_defaultValue = defaultValue;
			_prefix = prefix;
			_postfix = postfix;
		}

		/// <summary>
		/// Empty prefix and postfix leave Description as just the localized text.
		/// </summary>
		public LocalizedAttributeSplitExtensions(string displayNameKey, string defaultValue)
			: this(displayNameKey, defaultValue, "", "")
		{
		}

		public override string Description
		{
			get
			{
				// DescriptionValue holds the key passed to the base constructor.
				return _prefix + Localization.GetString(DescriptionValue, _defaultValue) + _postfix;
			}
		}
	}
}
