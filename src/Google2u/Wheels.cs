/*
 * Holds a fixed table of four wheel rows in a singleton that is created on first use. Each row is
 * built from literal string columns, and WheelsRow parses them into typed fields. Callers fetch a
 * row by a rowIds value or by its name. Both paths turn the name into the enum's ordinal and use
 * it as an index into Rows, so the enum order, rowNames and the order of the Rows.Add calls must
 * stay aligned.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Google2u;

namespace Google2u
{
	public sealed class Wheels : IGoogle2uDB
	{
		public string[]	rowNames =
		{
			"WH_STREET",
			"WH_RACING",
			"WH_OFFROAD",
			"WH_SPIKES"
		};

		/// <summary>
		/// Position in this list is the lookup key: index 0 is WH_STREET and index 3 is WH_SPIKES,
		/// matching rowIds.
		/// </summary>
		public List<WheelsRow> Rows = new List<WheelsRow>();

		#region rowIds
		public enum rowIds
		{
			WH_STREET,
			WH_RACING,
			WH_OFFROAD,
			WH_SPIKES,
		}
		#endregion

		private Wheels()
		{
			Rows.Add( new WheelsRow(
				"WH_STREET",
				"wh_a",
				"TRUE",
				"FALSE",
				"20",
				"5",
				"0",
				"1",
				"1",
				"5",
				"7"
			));
			Rows.Add( new WheelsRow(
				"WH_RACING",
				"wh_b",
				"FALSE",
				"FALSE",
				"80",
				"8",
				"1",
				"0",
				"0",
				"2",
				"4"
			));
			Rows.Add( new WheelsRow(
				"WH_OFFROAD",
				"wh_c",
				"TRUE",
				"TRUE",
				"120",
				"4",
				"2",
				"3",
				"3",
				"12",
				"9"
			));
			Rows.Add( new WheelsRow(
				"WH_SPIKES",
				"wh_d",
				"TRUE",
				"FALSE",
				"120",
				"0",
				"4",
				"6",
				"2",
				"19",
				"12"
			));
		}

		/// <summary>
		/// The nested class puts off building the table until Instance is first read, and the
		/// runtime's static initialisation runs the private constructor only once.
		/// </summary>
		private class NestedWheels
		{
			internal static readonly Wheels instance = new Wheels();
		}

		public static Wheels Instance
		{
			get
			{
				return NestedWheels.instance;
			}
		}

		public IGoogle2uRow GetGenRow(string in_RowString)
		{
			IGoogle2uRow ret = null;
			try
			{
				// Enum.Parse is case-sensitive here; an unknown name throws ArgumentException,
				// which is logged, and null is returned.
				ret = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ret;
		}

		public IGoogle2uRow GetGenRow(rowIds in_RowID)
		{
			IGoogle2uRow ret = null;
			try
			{
				ret = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{	
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return ret;
		}

		public WheelsRow GetRow(rowIds in_RowID)
		{
			WheelsRow ret = null;
			try
			{
				ret = Rows[(int)in_RowID];
			}
			catch (KeyNotFoundException ex)
			{
				Debug.LogError(in_RowID + " not found: " + ex.Message);
			}
			return ret;
		}

		public WheelsRow GetRow(string in_RowString)
		{
			WheelsRow ret = null;
			try
			{
				ret = Rows[(int)Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException)
			{
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			return ret;
		}

	}
}
