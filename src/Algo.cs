/*
 * Holds the catalogue of wiping schemes as a static list of XMLv entries, plus the entry currently
 * selected. Either FillDataFromStatic overload replaces the whole list. Callers pick an entry and
 * store it in CurrentAlgoritm. FillBytesAlgoritm.ShredBuff reads that entry's method on every
 * call, so CurrentAlgoritm must be set before any buffer is processed.
 */
using System.Collections.Generic;
using System.Xml;

namespace SecureDataEraser
{
	public class Algo
	{
		/// <summary>
		/// Shared by every caller. Both fill methods clear it first, so entries never pile up
		/// across reloads.
		/// </summary>
		static public List<XMLv> algoList = new List<XMLv>();
		/// <summary>
		/// Null until a caller assigns an entry. ShredBuff dereferences it without a check and
		/// throws NullReferenceException while it is still null.
		/// </summary>
		public static XMLv CurrentAlgoritm = null;
		private static XmlDocument xmldoc;

		public class Pass
		{
			public int order=0;
			public string bytes="";
			public string secuence="";
		}

		/// <summary>
		/// One catalogue entry. The ShredBuff cases for each method run from pass 0 to pases minus
		/// one, for example 0 to 6 for a 7-pass entry. The built-in list leaves order at 0.
		/// </summary>
		public class XMLv
		{
			public int order = 0;
			public string name = "";
			public string des = "";
			public string code = "";
			public int pases = 0;
			public Shredder.ShredMethod method=Shredder.ShredMethod.Simple;
		}

		
		/// <summary>
		/// Replaces the list with the given entries in their given order. Entries are added by
		/// reference, so later edits to them show through algoList. A null argument throws at the
		/// foreach after the list has already been cleared.
		/// </summary>
		public static void FillDataFromStatic(List<XMLv> ListOfAlgoritm)
		{
			algoList.Clear();
			foreach (XMLv algo in ListOfAlgoritm)
			{
				algoList.Add(algo);
			}
			
		}
		/// <summary>
		/// Rebuilds the built-in list of 13 entries, ordered from 1 to 35 passes. Each entry gets a
		/// fresh XMLv before its fields change, because reusing the previous object would rewrite
		/// the entry already added.
		/// </summary>
		public static void FillDataFromStatic()
		{
			algoList.Clear();

			XMLv algo = new XMLv();
			algo.name = "Simple fast (1 pass)";
			algo.method = Shredder.ShredMethod.Simple;
			algo.des = "The fastest wiping scheme. Your data is overwritten with zeroes.";
			algo.pases = 1;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "British HMG IS5 (Baseline) (1 pass)";
			algo.method = Shredder.ShredMethod.British_HMG_IS5_Base_Line;
			algo.des = "Your data is overwritten with zeroes with verification.";
			algoList.Add(algo);
			// This is set after the Add above. XMLv is a class, so the entry already in the list
			// still receives the value 1.
			algo.pases = 1;
			algo = new XMLv();
			algo.name = "Russian GOST P50739-95 (2 passes)";
			algo.method = Shredder.ShredMethod.Russian_GOST_P50739;
			algo.des = "GOST P50739-95 wiping scheme calls for a single pass of zeroes followed by a single pass of random byte.";
			algo.pases = 2;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "US Air Force 5020 (3 passes)";
			algo.method = Shredder.ShredMethod.US_Air_Force_5020;
			algo.des = "Three overwrites based upon user specified character.";
			algo.pases = 3;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "British HMG IS5 (Enhanced) (3 passes)";
			algo.method = Shredder.ShredMethod.British_HMG_IS5_Enhanced;
			algo.des = "British HMG IS5 (Enhanced) is a three pass overwriting algorithm: first pass - with zeroes, second pass - with ones and the last pass with random bytes (last pass is verified).";
			algo.pases = 3;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "US Department of Defense DoD 5220.22-M (3 passes)";
			algo.method = Shredder.ShredMethod.US_DOD_5220_22_M;
			algo.des = "DoD 5220.22-M is three pass overwriting algorithm: first pass - with zeroes, second pass - with ones and the last pass with random bytes. With all passes verification.";
			algo.pases = 3;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "US Army AR380-19 (3 passes)";
			algo.method = Shredder.ShredMethod.US_Army_AR380_19;
			algo.des = "AR380-19 is data wiping scheme specified and published by the U.S. Army. AR380-19 is three pass overwriting algorithm: first pass - with random bytes, second and third passes with certain bytes and with its compliment (with last pass verification).";
			algo.pases = 3;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "German VSITR (7 passes)";
			algo.method = Shredder.ShredMethod.German_VSITR;
			algo.des = "The German standard calls for each sector to be overwritten with three alternating patterns of zeroes and ones and in the last pass with character.";
			algo.pases = 7;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "Canadian RCMP TSSIT OPS-II (7 passes)";
			algo.method = Shredder.ShredMethod.Canadian_RCMP_TSSIT_OPS_II;
			algo.des = "RCMP TSSIT OPS-II is seven pass overwriting algorithm with three alternating patterns of zeroes and ones and the last pass - with random character (with last pass verification).";
			algo.pases = 7;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "the US Department of Defense DoD 5220.22-M(ECE) (7 passes)";
			algo.method = Shredder.ShredMethod.USDOD_5220_22_M_E_C_E;
			algo.des = "DoD 5220.22-M(ECE) is seven pass overwriting algorithm: first and second passes - with certain bytes and with its compliment, then two passes with random character, then two passes with character and its complement and the last pass - with random character.";
			algo.pases = 7;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "Bruce Schneier (7 passes)";
			algo.method = Shredder.ShredMethod.Bruce_Schneier;
			algo.des = "The Bruce Schneier wiping algorithm has seven passes: first pass - with ones, the second pass - with zeroes and then five times with random characters.";
			algo.pases = 7;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "Peter Gutmann Lite (10 passes)";
			algo.method = Shredder.ShredMethod.Peter_Gutmann_Lite;
			algo.des = "Peter Gutmann Lite wiping algorithm has 10 passes.";
			algo.pases = 10;
			algoList.Add(algo);
			algo = new XMLv();
			algo.name = "Peter Gutmann (35 passes)";
			algo.method = Shredder.ShredMethod.Peter_Gutmann;
			algo.des = "Peter Gutmann wiping algorithm has 35 passes.";
			algo.pases = 35;
			algoList.Add(algo);
		}
	}
}
