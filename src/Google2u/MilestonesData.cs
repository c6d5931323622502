/*
 * Holds 450 MilestonesDataRow records in one list and returns them by a fixed enum position or by
 * that position's name. Rows arrive one at a time through AddRowGeneric, each built from the first
 * 13 strings of a list, and are appended, so a row's list index is the order in which it was
 * added. Every lookup turns its key into an int and indexes Rows directly, without comparing any
 * field of the row to the key. Callers must therefore load rows in exactly the rowIds declaration
 * order, calling Clear first when reloading. A bad key or a missing row is logged through Unity's
 * Debug.LogError and null is returned, so no exception reaches the caller; GetGenRow returns rows
 * typed as IGoogle2uRow, and GetRow returns them as MilestonesDataRow.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Google2u {
	public class MilestonesData : Google2uComponentBase, IGoogle2uDB {
		/// <summary>
		/// Row keys as strings, in the same order as the rowIds members, so rowNames[i] is the name
		/// of enum value i; for example rowNames[0] is id_mile_1_25 and rowNames[449] is
		/// id_mile_9_10000. The 450 entries form nine runs of 50, each going 25, 50, then 100 to
		/// 4600 in steps of 100, then 8000 and 10000. Nothing in this class reads it, and Clear
		/// leaves it as is, so editing it changes no lookup here.
		/// </summary>
		public string[] rowNames = new string[]{"id_mile_1_25", "id_mile_1_50", "id_mile_1_100", "id_mile_1_200", "id_mile_1_300", "id_mile_1_400", "id_mile_1_500", "id_mile_1_600", "id_mile_1_700", "id_mile_1_800", "id_mile_1_900", "id_mile_1_1000", "id_mile_1_1100", "id_mile_1_1200", "id_mile_1_1300", "id_mile_1_1400", "id_mile_1_1500", "id_mile_1_1600", "id_mile_1_1700", "id_mile_1_1800", "id_mile_1_1900", "id_mile_1_2000", "id_mile_1_2100", "id_mile_1_2200", "id_mile_1_2300", "id_mile_1_2400", "id_mile_1_2500", "id_mile_1_2600", "id_mile_1_2700", "id_mile_1_2800", "id_mile_1_2900", "id_mile_1_3000", "id_mile_1_3100", "id_mile_1_3200", "id_mile_1_3300", "id_mile_1_3400", "id_mile_1_3500", "id_mile_1_3600", "id_mile_1_3700", "id_mile_1_3800", "id_mile_1_3900", "id_mile_1_4000", "id_mile_1_4100", "id_mile_1_4200", "id_mile_1_4300", "id_mile_1_4400", "id_mile_1_4500", "id_mile_1_4600", "id_mile_1_8000", "id_mile_1_10000", "id_mile_2_25", "id_mile_2_50", "id_mile_2_100", "id_mile_2_200", "id_mile_2_300", "id_mile_2_400", "id_mile_2_500", "id_mile_2_600", "id_mile_2_700", "id_mile_2_800", "id_mile_2_900", "id_mile_2_1000", "id_mile_2_1100", "id_mile_2_1200", "id_mile_2_1300", "id_mile_2_1400", "id_mile_2_1500", "id_mile_2_1600", "id_mile_2_1700", "id_mile_2_1800", "id_mile_2_1900", "id_mile_2_2000", "id_mile_2_2100", "id_mile_2_2200", "id_mile_2_2300", "id_mile_2_2400", "id_mile_2_2500", "id_mile_2_2600", "id_mile_2_2700", "id_mile_2_2800", "id_mile_2_2900", "id_mile_2_3000", "id_mile_2_3100", "id_mile_2_3200", "id_mile_2_3300", "id_mile_2_3400", "id_mile_2_3500", "id_mile_2_3600", "id_mile_2_3700", "id_mile_2_3800", "id_mile_2_3900", "id_mile_2_4000", "id_mile_2_4100", "id_mile_2_4200", "id_mile_2_4300", "id_mile_2_4400", "id_mile_2_4500", "id_mile_2_4600", "id_mile_2_8000", "id_mile_2_10000", "id_mile_3_25", "id_mile_3_50", "id_mile_3_100", "id_mile_3_200", "id_mile_3_300", "id_mile_3_400", "id_mile_3_500", "id_mile_3_600", "id_mile_3_700", "id_mile_3_800", "id_mile_3_900", "id_mile_3_1000", "id_mile_3_1100", "id_mile_3_1200", "id_mile_3_1300", "id_mile_3_1400", "id_mile_3_1500", "id_mile_3_1600", "id_mile_3_1700", "id_mile_3_1800", "id_mile_3_1900", "id_mile_3_2000", "id_mile_3_2100", "id_mile_3_2200", "id_mile_3_2300", "id_mile_3_2400", "id_mile_3_2500", "id_mile_3_2600", "id_mile_3_2700", "id_mile_3_2800", "id_mile_3_2900", "id_mile_3_3000", "id_mile_3_3100", "id_mile_3_3200", "id_mile_3_3300", "id_mile_3_3400", "id_mile_3_3500", "id_mile_3_3600", "id_mile_3_3700", "id_mile_3_3800", "id_mile_3_3900", "id_mile_3_4000", "id_mile_3_4100", "id_mile_3_4200", "id_mile_3_4300", "id_mile_3_4400", "id_mile_3_4500", "id_mile_3_4600", "id_mile_3_8000", "id_mile_3_10000", "id_mile_4_25", "id_mile_4_50", "id_mile_4_100", "id_mile_4_200", "id_mile_4_300", "id_mile_4_400", "id_mile_4_500", "id_mile_4_600", "id_mile_4_700", "id_mile_4_800", "id_mile_4_900", "id_mile_4_1000", "id_mile_4_1100", "id_mile_4_1200", "id_mile_4_1300", "id_mile_4_1400", "id_mile_4_1500", "id_mile_4_1600", "id_mile_4_1700", "id_mile_4_1800", "id_mile_4_1900", "id_mile_4_2000", "id_mile_4_2100", "id_mile_4_2200", "id_mile_4_2300", "id_mile_4_2400", "id_mile_4_2500", "id_mile_4_2600", "id_mile_4_2700", "id_mile_4_2800", "id_mile_4_2900", "id_mile_4_3000", "id_mile_4_3100", "id_mile_4_3200", "id_mile_4_3300", "id_mile_4_3400", "id_mile_4_3500", "id_mile_4_3600", "id_mile_4_3700", "id_mile_4_3800", "id_mile_4_3900", "id_mile_4_4000", "id_mile_4_4100", "id_mile_4_4200", "id_mile_4_4300", "id_mile_4_4400", "id_mile_4_4500", "id_mile_4_4600", "id_mile_4_8000", "id_mile_4_10000", "id_mile_5_25", "id_mile_5_50", "id_mile_5_100", "id_mile_5_200", "id_mile_5_300", "id_mile_5_400", "id_mile_5_500", "id_mile_5_600", "id_mile_5_700", "id_mile_5_800", "id_mile_5_900", "id_mile_5_1000", "id_mile_5_1100", "id_mile_5_1200", "id_mile_5_1300", "id_mile_5_1400", "id_mile_5_1500", "id_mile_5_1600", "id_mile_5_1700", "id_mile_5_1800", "id_mile_5_1900", "id_mile_5_2000", "id_mile_5_2100", "id_mile_5_2200", "id_mile_5_2300", "id_mile_5_2400", "id_mile_5_2500", "id_mile_5_2600", "id_mile_5_2700", "id_mile_5_2800", "id_mile_5_2900", "id_mile_5_3000", "id_mile_5_3100", "id_mile_5_3200", "id_mile_5_3300", "id_mile_5_3400", "id_mile_5_3500", "id_mile_5_3600", "id_mile_5_3700", "id_mile_5_3800", "id_mile_5_3900", "id_mile_5_4000", "id_mile_5_4100", "id_mile_5_4200", "id_mile_5_4300", "id_mile_5_4400", "id_mile_5_4500", "id_mile_5_4600", "id_mile_5_8000", "id_mile_5_10000", "id_mile_6_25", "id_mile_6_50", "id_mile_6_100", "id_mile_6_200", "id_mile_6_300", "id_mile_6_400", "id_mile_6_500", "id_mile_6_600", "id_mile_6_700", "id_mile_6_800", "id_mile_6_900", "id_mile_6_1000", "id_mile_6_1100", "id_mile_6_1200", "id_mile_6_1300", "id_mile_6_1400", "id_mile_6_1500", "id_mile_6_1600", "id_mile_6_1700", "id_mile_6_1800", "id_mile_6_1900", "id_mile_6_2000", "id_mile_6_2100", "id_mile_6_2200", "id_mile_6_2300", "id_mile_6_2400", "id_mile_6_2500", "id_mile_6_2600", "id_mile_6_2700", "id_mile_6_2800", "id_mile_6_2900", "id_mile_6_3000", "id_mile_6_3100", "id_mile_6_3200", "id_mile_6_3300", "id_mile_6_3400", "id_mile_6_3500", "id_mile_6_3600", "id_mile_6_3700", "id_mile_6_3800", "id_mile_6_3900", "id_mile_6_4000", "id_mile_6_4100", "id_mile_6_4200", "id_mile_6_4300", "id_mile_6_4400", "id_mile_6_4500", "id_mile_6_4600", "id_mile_6_8000", "id_mile_6_10000", "id_mile_7_25", "id_mile_7_50", "id_mile_7_100", "id_mile_7_200", "id_mile_7_300", "id_mile_7_400", "id_mile_7_500", "id_mile_7_600", "id_mile_7_700", "id_mile_7_800", "id_mile_7_900", "id_mile_7_1000", "id_mile_7_1100", "id_mile_7_1200", "id_mile_7_1300", "id_mile_7_1400", "id_mile_7_1500", "id_mile_7_1600", "id_mile_7_1700", "id_mile_7_1800", "id_mile_7_1900", "id_mile_7_2000", "id_mile_7_2100", "id_mile_7_2200", "id_mile_7_2300", "id_mile_7_2400", "id_mile_7_2500", "id_mile_7_2600", "id_mile_7_2700", "id_mile_7_2800", "id_mile_7_2900", "id_mile_7_3000", "id_mile_7_3100", "id_mile_7_3200", "id_mile_7_3300", "id_mile_7_3400", "id_mile_7_3500", "id_mile_7_3600", "id_mile_7_3700", "id_mile_7_3800", "id_mile_7_3900", "id_mile_7_4000", "id_mile_7_4100", "id_mile_7_4200", "id_mile_7_4300", "id_mile_7_4400", "id_mile_7_4500", "id_mile_7_4600", "id_mile_7_8000", "id_mile_7_10000", "id_mile_8_25", "id_mile_8_50", "id_mile_8_100", "id_mile_8_200", "id_mile_8_300", "id_mile_8_400", "id_mile_8_500", "id_mile_8_600", "id_mile_8_700", "id_mile_8_800", "id_mile_8_900", "id_mile_8_1000", "id_mile_8_1100", "id_mile_8_1200", "id_mile_8_1300", "id_mile_8_1400", "id_mile_8_1500", "id_mile_8_1600", "id_mile_8_1700", "id_mile_8_1800", "id_mile_8_1900", "id_mile_8_2000", "id_mile_8_2100", "id_mile_8_2200", "id_mile_8_2300", "id_mile_8_2400", "id_mile_8_2500", "id_mile_8_2600", "id_mile_8_2700", "id_mile_8_2800", "id_mile_8_2900", "id_mile_8_3000", "id_mile_8_3100", "id_mile_8_3200", "id_mile_8_3300", "id_mile_8_3400", "id_mile_8_3500", "id_mile_8_3600", "id_mile_8_3700", "id_mile_8_3800", "id_mile_8_3900", "id_mile_8_4000", "id_mile_8_4100", "id_mile_8_4200", "id_mile_8_4300", "id_mile_8_4400", "id_mile_8_4500", "id_mile_8_4600", "id_mile_8_8000", "id_mile_8_10000", "id_mile_9_25", "id_mile_9_50", "id_mile_9_100", "id_mile_9_200", "id_mile_9_300", "id_mile_9_400", "id_mile_9_500", "id_mile_9_600", "id_mile_9_700", "id_mile_9_800", "id_mile_9_900", "id_mile_9_1000", "id_mile_9_1100", "id_mile_9_1200", "id_mile_9_1300", "id_mile_9_1400", "id_mile_9_1500", "id_mile_9_1600", "id_mile_9_1700", "id_mile_9_1800", "id_mile_9_1900", "id_mile_9_2000", "id_mile_9_2100", "id_mile_9_2200", "id_mile_9_2300", "id_mile_9_2400", "id_mile_9_2500", "id_mile_9_2600", "id_mile_9_2700", "id_mile_9_2800", "id_mile_9_2900", "id_mile_9_3000", "id_mile_9_3100", "id_mile_9_3200", "id_mile_9_3300", "id_mile_9_3400", "id_mile_9_3500", "id_mile_9_3600", "id_mile_9_3700", "id_mile_9_3800", "id_mile_9_3900", "id_mile_9_4000", "id_mile_9_4100", "id_mile_9_4200", "id_mile_9_4300", "id_mile_9_4400", "id_mile_9_4500", "id_mile_9_4600", "id_mile_9_8000", "id_mile_9_10000"};
		/// <summary>
		/// Loaded rows in insertion order; position is the only link between a row and its key. It
		/// starts empty, so every lookup logs and returns null until rows are added. It is public,
		/// so outside code that inserts or removes entries moves every later key onto the wrong
		/// row.
		/// </summary>
		public List<MilestonesDataRow> Rows = new List<MilestonesDataRow> ();
		
		/// <summary>
		/// Declared without explicit values, so each member's int is its position, starting at 0
		/// and rising by one. With nine groups of 50, a member's value is 50 × (group − 1) plus its
		/// place in the group; id_mile_3_100 is 100 + 2 = 102, which is the Rows index every lookup
		/// uses for it. Reordering, inserting or removing a member renumbers everything after it,
		/// so the load order and rowNames must change with it.
		/// </summary>
		public enum rowIds {
			/// <summary>
			/// Value 0, the slot filled by the first row added after Clear.
			/// </summary>
			id_mile_1_25,
			id_mile_1_50,
			id_mile_1_100,
			id_mile_1_200,
			id_mile_1_300,
			id_mile_1_400,
			id_mile_1_500,
			id_mile_1_600,
			id_mile_1_700,
			id_mile_1_800,
			id_mile_1_900,
			id_mile_1_1000,
			id_mile_1_1100,
			id_mile_1_1200,
			id_mile_1_1300,
			id_mile_1_1400,
			id_mile_1_1500,
			id_mile_1_1600,
			id_mile_1_1700,
			id_mile_1_1800,
			id_mile_1_1900,
			id_mile_1_2000,
			id_mile_1_2100,
			id_mile_1_2200,
			id_mile_1_2300,
			id_mile_1_2400,
			id_mile_1_2500,
			id_mile_1_2600,
			id_mile_1_2700,
			id_mile_1_2800,
			id_mile_1_2900,
			id_mile_1_3000,
			id_mile_1_3100,
			id_mile_1_3200,
			id_mile_1_3300,
			id_mile_1_3400,
			id_mile_1_3500,
			id_mile_1_3600,
			id_mile_1_3700,
			id_mile_1_3800,
			id_mile_1_3900,
			id_mile_1_4000,
			id_mile_1_4100,
			id_mile_1_4200,
			id_mile_1_4300,
			id_mile_1_4400,
			id_mile_1_4500,
			id_mile_1_4600,
			/// <summary>
			/// Value 48: after the 46 steps from 100 to 4600, each group ends with 8000 and 10000
			/// at offsets 48 and 49.
			/// </summary>
			id_mile_1_8000,
			id_mile_1_10000,
			/// <summary>
			/// Value 50, the start of the second group of 50.
			/// </summary>
			id_mile_2_25,
			id_mile_2_50,
			id_mile_2_100,
			id_mile_2_200,
			id_mile_2_300,
			id_mile_2_400,
			id_mile_2_500,
			id_mile_2_600,
			id_mile_2_700,
			id_mile_2_800,
			id_mile_2_900,
			id_mile_2_1000,
			id_mile_2_1100,
			id_mile_2_1200,
			id_mile_2_1300,
			id_mile_2_1400,
			id_mile_2_1500,
			id_mile_2_1600,
			id_mile_2_1700,
			id_mile_2_1800,
			id_mile_2_1900,
			id_mile_2_2000,
			id_mile_2_2100,
			id_mile_2_2200,
			id_mile_2_2300,
			id_mile_2_2400,
			id_mile_2_2500,
			id_mile_2_2600,
			id_mile_2_2700,
			id_mile_2_2800,
			id_mile_2_2900,
			id_mile_2_3000,
			id_mile_2_3100,
			id_mile_2_3200,
			id_mile_2_3300,
			id_mile_2_3400,
			id_mile_2_3500,
			id_mile_2_3600,
			id_mile_2_3700,
			id_mile_2_3800,
			id_mile_2_3900,
			id_mile_2_4000,
			id_mile_2_4100,
			id_mile_2_4200,
			id_mile_2_4300,
			id_mile_2_4400,
			id_mile_2_4500,
			id_mile_2_4600,
			id_mile_2_8000,
			id_mile_2_10000,
			id_mile_3_25,
			id_mile_3_50,
			id_mile_3_100,
			id_mile_3_200,
			id_mile_3_300,
			id_mile_3_400,
			id_mile_3_500,
			id_mile_3_600,
			id_mile_3_700,
			id_mile_3_800,
			id_mile_3_900,
			id_mile_3_1000,
			id_mile_3_1100,
			id_mile_3_1200,
			id_mile_3_1300,
			id_mile_3_1400,
			id_mile_3_1500,
			id_mile_3_1600,
			id_mile_3_1700,
			id_mile_3_1800,
			id_mile_3_1900,
			id_mile_3_2000,
			id_mile_3_2100,
			id_mile_3_2200,
			id_mile_3_2300,
			id_mile_3_2400,
			id_mile_3_2500,
			id_mile_3_2600,
			id_mile_3_2700,
			id_mile_3_2800,
			id_mile_3_2900,
			id_mile_3_3000,
			id_mile_3_3100,
			id_mile_3_3200,
			id_mile_3_3300,
			id_mile_3_3400,
			id_mile_3_3500,
			id_mile_3_3600,
			id_mile_3_3700,
			id_mile_3_3800,
			id_mile_3_3900,
			id_mile_3_4000,
			id_mile_3_4100,
			id_mile_3_4200,
			id_mile_3_4300,
			id_mile_3_4400,
			id_mile_3_4500,
			id_mile_3_4600,
			id_mile_3_8000,
			id_mile_3_10000,
			id_mile_4_25,
			id_mile_4_50,
			id_mile_4_100,
			id_mile_4_200,
			id_mile_4_300,
			id_mile_4_400,
			id_mile_4_500,
			id_mile_4_600,
			id_mile_4_700,
			id_mile_4_800,
			id_mile_4_900,
			id_mile_4_1000,
			id_mile_4_1100,
			id_mile_4_1200,
			id_mile_4_1300,
			id_mile_4_1400,
			id_mile_4_1500,
			id_mile_4_1600,
			id_mile_4_1700,
			id_mile_4_1800,
			id_mile_4_1900,
			id_mile_4_2000,
			id_mile_4_2100,
			id_mile_4_2200,
			id_mile_4_2300,
			id_mile_4_2400,
			id_mile_4_2500,
			id_mile_4_2600,
			id_mile_4_2700,
			id_mile_4_2800,
			id_mile_4_2900,
			id_mile_4_3000,
			id_mile_4_3100,
			id_mile_4_3200,
			id_mile_4_3300,
			id_mile_4_3400,
			id_mile_4_3500,
			id_mile_4_3600,
			id_mile_4_3700,
			id_mile_4_3800,
			id_mile_4_3900,
			id_mile_4_4000,
			id_mile_4_4100,
			id_mile_4_4200,
			id_mile_4_4300,
			id_mile_4_4400,
			id_mile_4_4500,
			id_mile_4_4600,
			id_mile_4_8000,
			id_mile_4_10000,
			id_mile_5_25,
			id_mile_5_50,
			id_mile_5_100,
			id_mile_5_200,
			id_mile_5_300,
			id_mile_5_400,
			id_mile_5_500,
			id_mile_5_600,
			id_mile_5_700,
			id_mile_5_800,
			id_mile_5_900,
			id_mile_5_1000,
			id_mile_5_1100,
			id_mile_5_1200,
			id_mile_5_1300,
			id_mile_5_1400,
			id_mile_5_1500,
			id_mile_5_1600,
			id_mile_5_1700,
			id_mile_5_1800,
			id_mile_5_1900,
			id_mile_5_2000,
			id_mile_5_2100,
			id_mile_5_2200,
			id_mile_5_2300,
			id_mile_5_2400,
			id_mile_5_2500,
			id_mile_5_2600,
			id_mile_5_2700,
			id_mile_5_2800,
			id_mile_5_2900,
			id_mile_5_3000,
			id_mile_5_3100,
			id_mile_5_3200,
			id_mile_5_3300,
			id_mile_5_3400,
			id_mile_5_3500,
			id_mile_5_3600,
			id_mile_5_3700,
			id_mile_5_3800,
			id_mile_5_3900,
			id_mile_5_4000,
			id_mile_5_4100,
			id_mile_5_4200,
			id_mile_5_4300,
			id_mile_5_4400,
			id_mile_5_4500,
			id_mile_5_4600,
			id_mile_5_8000,
			id_mile_5_10000,
			id_mile_6_25,
			id_mile_6_50,
			id_mile_6_100,
			id_mile_6_200,
			id_mile_6_300,
			id_mile_6_400,
			id_mile_6_500,
			id_mile_6_600,
			id_mile_6_700,
			id_mile_6_800,
			id_mile_6_900,
			id_mile_6_1000,
			id_mile_6_1100,
			id_mile_6_1200,
			id_mile_6_1300,
			id_mile_6_1400,
			id_mile_6_1500,
			id_mile_6_1600,
			id_mile_6_1700,
			id_mile_6_1800,
			id_mile_6_1900,
			id_mile_6_2000,
			id_mile_6_2100,
			id_mile_6_2200,
			id_mile_6_2300,
			id_mile_6_2400,
			id_mile_6_2500,
			id_mile_6_2600,
			id_mile_6_2700,
			id_mile_6_2800,
			id_mile_6_2900,
			id_mile_6_3000,
			id_mile_6_3100,
			id_mile_6_3200,
			id_mile_6_3300,
			id_mile_6_3400,
			id_mile_6_3500,
			id_mile_6_3600,
			id_mile_6_3700,
			id_mile_6_3800,
			id_mile_6_3900,
			id_mile_6_4000,
			id_mile_6_4100,
			id_mile_6_4200,
			id_mile_6_4300,
			id_mile_6_4400,
			id_mile_6_4500,
			id_mile_6_4600,
			id_mile_6_8000,
			id_mile_6_10000,
			id_mile_7_25,
			id_mile_7_50,
			id_mile_7_100,
			id_mile_7_200,
			id_mile_7_300,
			id_mile_7_400,
			id_mile_7_500,
			id_mile_7_600,
			id_mile_7_700,
			id_mile_7_800,
			id_mile_7_900,
			id_mile_7_1000,
			id_mile_7_1100,
			id_mile_7_1200,
			id_mile_7_1300,
			id_mile_7_1400,
			id_mile_7_1500,
			id_mile_7_1600,
			id_mile_7_1700,
			id_mile_7_1800,
			id_mile_7_1900,
			id_mile_7_2000,
			id_mile_7_2100,
			id_mile_7_2200,
			id_mile_7_2300,
			id_mile_7_2400,
			id_mile_7_2500,
			id_mile_7_2600,
			id_mile_7_2700,
			id_mile_7_2800,
			id_mile_7_2900,
			id_mile_7_3000,
			id_mile_7_3100,
			id_mile_7_3200,
			id_mile_7_3300,
			id_mile_7_3400,
			id_mile_7_3500,
			id_mile_7_3600,
			id_mile_7_3700,
			id_mile_7_3800,
			id_mile_7_3900,
			id_mile_7_4000,
			id_mile_7_4100,
			id_mile_7_4200,
			id_mile_7_4300,
			id_mile_7_4400,
			id_mile_7_4500,
			id_mile_7_4600,
			id_mile_7_8000,
			id_mile_7_10000,
			id_mile_8_25,
			id_mile_8_50,
			id_mile_8_100,
			id_mile_8_200,
			id_mile_8_300,
			id_mile_8_400,
			id_mile_8_500,
			id_mile_8_600,
			id_mile_8_700,
			id_mile_8_800,
			id_mile_8_900,
			id_mile_8_1000,
			id_mile_8_1100,
			id_mile_8_1200,
			id_mile_8_1300,
			id_mile_8_1400,
			id_mile_8_1500,
			id_mile_8_1600,
			id_mile_8_1700,
			id_mile_8_1800,
			id_mile_8_1900,
			id_mile_8_2000,
			id_mile_8_2100,
			id_mile_8_2200,
			id_mile_8_2300,
			id_mile_8_2400,
			id_mile_8_2500,
			id_mile_8_2600,
			id_mile_8_2700,
			id_mile_8_2800,
			id_mile_8_2900,
			id_mile_8_3000,
			id_mile_8_3100,
			id_mile_8_3200,
			id_mile_8_3300,
			id_mile_8_3400,
			id_mile_8_3500,
			id_mile_8_3600,
			id_mile_8_3700,
			id_mile_8_3800,
			id_mile_8_3900,
			id_mile_8_4000,
			id_mile_8_4100,
			id_mile_8_4200,
			id_mile_8_4300,
			id_mile_8_4400,
			id_mile_8_4500,
			id_mile_8_4600,
			id_mile_8_8000,
			id_mile_8_10000,
			id_mile_9_25,
			id_mile_9_50,
			id_mile_9_100,
			id_mile_9_200,
			id_mile_9_300,
			id_mile_9_400,
			id_mile_9_500,
			id_mile_9_600,
			id_mile_9_700,
			id_mile_9_800,
			id_mile_9_900,
			id_mile_9_1000,
			id_mile_9_1100,
			id_mile_9_1200,
			id_mile_9_1300,
			id_mile_9_1400,
			id_mile_9_1500,
			id_mile_9_1600,
			id_mile_9_1700,
			id_mile_9_1800,
			id_mile_9_1900,
			id_mile_9_2000,
			id_mile_9_2100,
			id_mile_9_2200,
			id_mile_9_2300,
			id_mile_9_2400,
			id_mile_9_2500,
			id_mile_9_2600,
			id_mile_9_2700,
			id_mile_9_2800,
			id_mile_9_2900,
			id_mile_9_3000,
			id_mile_9_3100,
			id_mile_9_3200,
			id_mile_9_3300,
			id_mile_9_3400,
			id_mile_9_3500,
			id_mile_9_3600,
			id_mile_9_3700,
			id_mile_9_3800,
			id_mile_9_3900,
			id_mile_9_4000,
			id_mile_9_4100,
			id_mile_9_4200,
			id_mile_9_4300,
			id_mile_9_4400,
			id_mile_9_4500,
			id_mile_9_4600,
			id_mile_9_8000,
			/// <summary>
			/// Value 449, the last valid index; Rows needs 450 entries for every member to resolve.
			/// </summary>
			id_mile_9_10000
		}
		
		/// <summary>
		/// Builds one row from the first 13 strings of input, by position, and appends it, so the
		/// new row's index is the Rows.Count before the call. With fewer than 13 strings, the List
		/// indexer throws ArgumentOutOfRangeException here, and nothing catches it; strings past
		/// index 12 are ignored. Adding the same data twice creates two entries and moves every
		/// later key one place.
		/// </summary>
		public override void AddRowGeneric(List<string> input) {
			Rows.Add(new MilestonesDataRow(input[0],input[1],input[2],input[3],input[4],input[5],input[6],input[7],input[8],input[9],input[10],input[11],input[12]));
		}
		
		/// <summary>
		/// Empties Rows so that a full reload starts again at index 0. Without this call, new rows
		/// are appended after the old ones and lookups keep returning the old rows. rowNames and
		/// rowIds stay the same.
		/// </summary>
		public override void Clear() {
			Rows.Clear();
		}
		
		/// <summary>
		/// Looks up a row by member name, typed as IGoogle2uRow for callers that go through the
		/// interface.
		/// </summary>
		public IGoogle2uRow GetGenRow(string in_RowString) {
			IGoogle2uRow toReturn = null;
			try {
				// Enum.Parse here is case-sensitive and returns the member's value; for example
				// "id_mile_2_25" becomes 50 and reads Rows[50]. It also accepts a plain number
				// string, so "7" reads Rows[7] even though no name was given.
				toReturn = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null on any caught failure, so callers must check the result before use.
			return toReturn;
		}
		
		/// <summary>
		/// Same lookup with the key already typed, so there is no parsing step and no name check.
		/// </summary>
		public IGoogle2uRow GetGenRow(rowIds in_RowID) {
			IGoogle2uRow toReturn = null;
			try {
				// The cast gives the position directly; for example rowIds.id_mile_9_10000 reads
				// Rows[449]. An int cast to rowIds outside the declared members still indexes Rows
				// unchanged, so a negative or too-large value goes to the catch below.
				toReturn = Rows[(int)in_RowID];
			}
			catch (ArgumentOutOfRangeException exception){
				// The message joins the member name, from the enum's ToString, with the list's own
				// exception text.
				Debug.LogError(in_RowID + " not found: " + exception.Message);
			}
			// Null when the row was not loaded.
			return toReturn;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(rowIds): same index and same failure handling, but the
		/// result is a MilestonesDataRow, so callers need no cast.
		/// </summary>
		public MilestonesDataRow GetRow(rowIds in_RowID) {
			MilestonesDataRow toReturn = null;
			try {
				// Reads Rows at the member's value; for id_mile_1_8000 that is index 48.
				toReturn = Rows[(int)in_RowID];
			}
			catch (ArgumentOutOfRangeException exception){
				Debug.LogError(in_RowID + " not found: " + exception.Message);
			}
			// Null when the row is missing, leaving the caller to decide how to react.
			return toReturn;
		}
		
		/// <summary>
		/// Typed counterpart of GetGenRow(string), parsing the name the same way.
		/// </summary>
		public MilestonesDataRow GetRow(string in_RowString) {
			MilestonesDataRow toReturn = null;
			try {
				// An unknown or wrongly cased name throws from Enum.Parse before any index is
				// read.
				toReturn = Rows[(int)System.Enum.Parse(typeof(rowIds), in_RowString)];
			}
			catch (ArgumentException){
				Debug.LogError(in_RowString + " is not a member of the rowIds enumeration.");
			}
			// Null for any of those failures; otherwise the row at that position, whatever data
			// was added there.
			return toReturn;
		}
	}
}
