/*
 * Holds one wheel's stats parsed from text columns and hands them back as strings, by column
 * position or by column name. The constructor converts each column on its own with TryParse. A bad
 * cell is logged and its field keeps the type default (false, 0 or 0f), while the other columns
 * still load. Length, the indexer and GetStringDataByIndex share one ten-column order: Prefab,
 * Available, Default, Price, Speed, Accelerate, Brake, Handling, Grip, Weight.
 */
using UnityEngine;
using System;
using System.Globalization;

namespace Google2u
{
	[System.Serializable]
	public class WheelsRow : IGoogle2uRow
	{
		public string _Prefab;
		public bool _Available;
		public bool _Default;
		public int _Price;
		public float _Speed;
		public float _Accelerate;
		public float _Brake;
		public float _Handling;
		public float _Grip;
		public float _Weight;

		#region Constructors
		public WheelsRow (
			string	__GOOGLEFU_ID,
			string	__Prefab,
			string	__Available,
			string	__Default,
			string	__Price,
			string	__Speed,
			string	__Accelerate,
			string	__Brake,
			string	__Handling,
			string	__Grip,
			string	__Weight
		)
		{
			// Trim removes spaces around the prefab name; a null prefab string would throw here
			// before any other column is parsed.
			_Prefab = __Prefab.Trim();
			bool out_Available;
			// Boolean.TryParse ignores case and surrounding whitespace, so the table's "TRUE" and
			// "FALSE" cells become true and false; any other text, such as "yes", fails and is
			// logged.
			if ( Boolean.TryParse(__Available, out out_Available) )
			{
				_Available = out_Available;
			}
			else
			{
				Debug.LogError("Failed To Convert _Available string: " + __Available + " to bool");
			}
			bool out_Default;
			if ( Boolean.TryParse(__Default, out out_Default) )
			{
				_Default = out_Default;
			}
			else
			{
				Debug.LogError("Failed To Convert _Default string: " + __Default + " to bool");
			}
			int out_Price;
			// NumberStyles.Any with the invariant culture accepts signs, thousands separators and
			// a period as the decimal mark whatever the device locale, so "120" gives 120. A cell
			// like "12.5" fails for an int because its fractional part is not zero.
			if ( Int32.TryParse(__Price, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Price) )
			{
				_Price = out_Price;
			}
			else
			{
				Debug.LogError("Failed To Convert _Price string: " + __Price + " to int");
			}
			float out_Speed;
			// Float columns follow the same invariant rules, so "5" becomes 5f on any locale,
			// including locales that write decimals with a comma.
			if ( Single.TryParse(__Speed, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Speed) )
			{
				_Speed = out_Speed;
			}
			else
			{
				Debug.LogError("Failed To Convert _Speed string: " + __Speed + " to float");
			}
			float out_Accelerate;
			if ( Single.TryParse(__Accelerate, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Accelerate) )
			{
				_Accelerate = out_Accelerate;
			}
			else
			{
				Debug.LogError("Failed To Convert _Accelerate string: " + __Accelerate + " to float");
			}
			float out_Brake;
			if ( Single.TryParse(__Brake, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Brake) )
			{
				_Brake = out_Brake;
			}
			else
			{
				Debug.LogError("Failed To Convert _Brake string: " + __Brake + " to float");
			}
			float out_Handling;
			if ( Single.TryParse(__Handling, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Handling) )
			{
				_Handling = out_Handling;
			}
			else
			{
				Debug.LogError("Failed To Convert _Handling string: " + __Handling + " to float");
			}
			float out_Grip;
			if ( Single.TryParse(__Grip, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Grip) )
			{
				_Grip = out_Grip;
			}
			else
			{
				Debug.LogError("Failed To Convert _Grip string: " + __Grip + " to float");
			}
			float out_Weight;
			if ( Single.TryParse(__Weight, NumberStyles.Any, CultureInfo.InvariantCulture, out out_Weight) )
			{
				_Weight = out_Weight;
			}
			else
			{
				Debug.LogError("Failed To Convert _Weight string: " + __Weight + " to float");
			}
		}
		#endregion

		#region Array Access
		public int Length
		{
			get
			{
				// Fixed at ten to match cases 0 to 9 below; the row ID passed to the constructor
				// is not stored and is not a column.
				return 10;
			}
		}

		public string this[int i]
		{
			get
			{
				return GetStringDataByIndex(i);
			}
		}

		public string GetStringDataByIndex(int index)
		{
			string res = string.Empty;
			// Indices outside 0 to 9 match no case and return an empty string rather than
			// throwing.
			switch (index)
			{
			case 0:
				res = _Prefab.ToString();
				break;
			case 1:
				res = _Available.ToString();
				break;
			case 2:
				res = _Default.ToString();
				break;
			case 3:
				res = _Price.ToString();
				break;
			case 4:
				// float.ToString uses the current culture, so the text here may show a comma as
				// the decimal mark even though parsing used the invariant culture.
				res = _Speed.ToString();
				break;
			case 5:
				res = _Accelerate.ToString();
				break;
			case 6:
				res = _Brake.ToString();
				break;
			case 7:
				res = _Handling.ToString();
				break;
			case 8:
				res = _Grip.ToString();
				break;
			case 9:
				res = _Weight.ToString();
				break;
			}
			return res;
		}
		public string GetStringData(string colID)
		{
			string res = string.Empty;
			// Column names must match exactly, including case; an unknown name returns an empty
			// string.
			switch (colID)
			{
			case "Prefab":
				res = _Prefab.ToString();
				break;
			case "Available":
				res = _Available.ToString();
				break;
			case "Default":
				res = _Default.ToString();
				break;
			case "Price":
				res = _Price.ToString();
				break;
			case "Speed":
				res = _Speed.ToString();
				break;
			case "Accelerate":
				res = _Accelerate.ToString();
				break;
			case "Brake":
				res = _Brake.ToString();
				break;
			case "Handling":
				res = _Handling.ToString();
				break;
			case "Grip":
				res = _Grip.ToString();
				break;
			case "Weight":
				res = _Weight.ToString();
				break;
			}
			return res;
		}
		#endregion
		
		#region ToString
		/// <summary>
		/// Builds one string of "{Name : value} " pairs in column order, for example "{Prefab :
		/// wh_a} {Available : True} ...".
		/// </summary>
		public override string ToString()
		{
			string res = string.Empty;
			res = res + "{Prefab : " + _Prefab.ToString() + "} ";
			res = res + "{Available : " + _Available.ToString() + "} ";
			res = res + "{Default : " + _Default.ToString() + "} ";
			res = res + "{Price : " + _Price.ToString() + "} ";
			res = res + "{Speed : " + _Speed.ToString() + "} ";
			res = res + "{Accelerate : " + _Accelerate.ToString() + "} ";
			res = res + "{Brake : " + _Brake.ToString() + "} ";
			res = res + "{Handling : " + _Handling.ToString() + "} ";
			res = res + "{Grip : " + _Grip.ToString() + "} ";
			res = res + "{Weight : " + _Weight.ToString() + "} ";
			return res;
		}
		#endregion
	}
}
