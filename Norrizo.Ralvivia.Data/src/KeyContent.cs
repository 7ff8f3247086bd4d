using System;

namespace Norrizo.Ralvivia.Data
{
	/// <summary>
	/// Internal use only
	/// </summary>
	internal class KeyContent: ICloneable
	{
		#region "Propriété"

		/// <summary>
		/// Holds the settings of one key; only the group matching the key's data type is meant to
		/// apply.
		/// </summary>
		internal TreeKind treeKind;
		
		internal Type dataType;
		
		/// <summary>
		/// Identificateur interne
		/// </summary>
		internal string code;
		
		/// <summary>
		/// Description de la clé
		/// </summary>
		internal string description;

		internal bool isDeleted = false;

		#endregion

		//*** Spécifiques au StringKey

		/// <summary>
		/// Longueur minimale d'une StringKey de cette TreeKind
		/// </summary>
		internal int stringKey_minLength = 0;

		/// <summary>
		/// Longueur maximale d'une StringKey de cette TreeKind
		/// </summary>
		internal int stringKey_maxLength = 256;

		//*** Spécifiques au IntKey

		/// <summary>
		/// valeur minimale
		/// </summary>
		internal int intKey_minValue = 0;

		/// <summary>
		/// valeur maximale
		/// </summary>
		internal int intKey_maxValue = 256;

		//*** Spécifiques au DecimalKey

		/// <summary>
		/// valeur minimale
		/// </summary>
		internal decimal decimalKey_minValue = DecimalField.MinValue;

		/// <summary>
		/// valeur maximale
		/// </summary>
		internal decimal decimalKey_maxValue = DecimalField.MaxValue;

		//*** Spécifiques au DateTimeKey

		/// <summary>
		/// valeur minimale
		/// </summary>
		internal DateTime dateTimeKey_minValue = DateTimeField.MinValue;

		/// <summary>
		/// valeur maximale
		/// </summary>
		internal DateTime dateTimeKey_maxValue = DateTimeField.MaxValue;

		/// <summary>
		/// Précision d'une DateTimeKey
		/// </summary>
		internal DateTimeKeyAccuracy dateTimeKey_accuracy = DateTimeKeyAccuracy.Second;

		/// <summary>
		/// Indépendance vis-à-vis du fuseau horaire
		/// </summary>
		internal bool dateTimeKey_timeZoneInvariant = true;

		//*** Spécifiques au AutoIncrementKey

		/// <summary>
		/// Dernière valeur attribuée
		/// </summary>
		internal int autoIncrementKey_lastValue = 0;

		#region "Event implementation interface IXmlCloneable"

		#region "Event de clonabilité"

		/// <inheritdoc/>
		public object Clone()
		{
			// A shallow copy: value settings are duplicated, while treeKind and dataType still
			// point at the same objects as the source.
			var o = (KeyContent)MemberwiseClone ();
			return o;
		}

		#endregion

		#endregion
	}
}
