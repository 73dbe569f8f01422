using System;

namespace Dbasic {
	public partial class b4p {

		/// <summary>
		/// Creates the shared hashtable used by every GestFiles routine and registers it under its
		/// lowercased runtime name. The existing entry is removed first so calling this again
		/// replaces the table instead of failing on a duplicate key.
		/// </summary>
		private string __gestfiles_newh () {
			try {
				Dbasic.EnhancedControls.CEnhancedHashtable var__gestfiles_h = new Dbasic.EnhancedControls.CEnhancedHashtable ("_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul));
				htControls.Remove (var__gestfiles_h.propName);
				htControls.Add (var__gestfiles_h.propName, var__gestfiles_h);
				// var__gestfiles_h = newh
				return "";  
		}
		catch (Exception __snewhex) {	if (ShowError (__snewhex, "_gestfiles_newh")) return "";   }
		return "";} 



		/// <summary>
		/// Reads a UTF-8 text file from the program folder line by line and appends each line to
		/// the ArrayList registered under the given name. The list is not cleared first, so reading
		/// into a non-empty list keeps the old entries.
		/// </summary>
		private string __gestfiles_llegirarl (string var__gestfiles_arxiu, string var__gestfiles_nomarl) {
			string var__gestfiles_l = "";
			string var__gestfiles_l2 = "";
			string var__gestfiles_p = "";
			try {
				// 'Llegeix un arxiu de text i el carrega en un array
				htStreams.Add ("_" + ("GestFiles_c1").ToLower (cul), new CStreamReader (System.IO.Path.Combine (b4pdir, var__gestfiles_arxiu), System.Text.Encoding.UTF8));
				// c1 = readstream (path (arxiu))
				var__gestfiles_l = var__gestfiles_l2 = ((System.IO.StreamReader)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).ReadLine ();
				// A null from ReadLine marks end of file and is turned into the "@eof@" sentinel.
				// An empty file therefore adds nothing to the list.
				var__gestfiles_l2 = var__gestfiles_l == null ? "@eof@" : var__gestfiles_l;
				while (!LCompareEqual (var__gestfiles_l2, "@eof@")) {
					// l = lread (c1)
					// l2=l
					// if l = null then l2="@eof@"
					{
						((System.Collections.ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName (var__gestfiles_nomarl, ("gestfiles")).ToLower (cul)]).Add (var__gestfiles_l2);
						// The next line is read before the loop test runs again. A file line whose
						// text is exactly "@eof@" would stop the read early, because it cannot be
						// told apart from the sentinel.
						if ((var__gestfiles_p = ((System.IO.StreamReader)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).ReadLine ()) != null) {
							var__gestfiles_l2 = var__gestfiles_p;
						}
						else {
							var__gestfiles_l2 = "@eof@";
						}
					}
					// while l != "@eof@" : arl.Add(l) : l=lread(c1) :l2=l: if l = null then  l = "@eof@" : wend
				}
				// The stream is keyed "_gestfiles_c1" in htStreams and must be removed after
				// closing. The next Add with the same key would otherwise throw, and every reader
				// and writer here shares that key.
				if (htStreams.Contains ("_" + ("GestFiles_c1").ToLower (cul))) {
				((IStream)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).Close ();
				htStreams.Remove ("_" + ("GestFiles_c1").ToLower (cul));
				System.GC.Collect ();
				};
				// closestream c1
				return "";  
		}
		catch (Exception __sllegirarlex) {	if (ShowError (__sllegirarlex, "_gestfiles_llegirarl")) return "";   }
		return "";} 



		/// <summary>
		/// Writes every element of the named ArrayList to a UTF-8 file in the program folder, one
		/// per line. The false append flag means the file is overwritten each time.
		/// </summary>
		private string __gestfiles_escriuarl (string var__gestfiles_arxiu, string var__gestfiles_nomarl) {
			string var__gestfiles_i = "";
			try {
				// 'Escriu en un arxiu un array de text
				htStreams.Add ("_" + ("GestFiles_c1").ToLower (cul), new CStreamWriter (System.IO.Path.Combine (b4pdir, var__gestfiles_arxiu), false, System.Text.Encoding.UTF8));
				// c1 = comm.writestream (path (arxiu), false)
				var__gestfiles_i = "0";
				{
					// The loop bound is Count - 1, so an empty list gives -1 and the loop body
					// never runs. The file is then created empty.
					double forlmt = ((System.Collections.ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName (var__gestfiles_nomarl, ("gestfiles")).ToLower (cul)]).Count - 1;
					for (double var__gestfiles_i_forcount = var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL); var__gestfiles_i_forcount <= forlmt; var__gestfiles_i_forcount++) {
						var__gestfiles_i = var__gestfiles_i_forcount.ToString (Dbasic.Other.CUL);
						// for i = 0 to arl.Count-1
						((System.IO.StreamWriter)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).WriteLine (((System.Collections.ArrayList)htControls["_" + Dbasic.Other.FixRuntimeControlName (var__gestfiles_nomarl, ("gestfiles")).ToLower (cul)]) [(int)((var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL)))].ToString ());
						// c1.writeLine (arl (i))
					}
				}
				// The writer must be closed before the key is removed, or buffered lines may never
				// reach the file. Removing the key lets later calls reuse the "_gestfiles_c1"
				// slot.
				if (htStreams.Contains ("_" + ("GestFiles_c1").ToLower (cul))) {
				((IStream)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).Close ();
				htStreams.Remove ("_" + ("GestFiles_c1").ToLower (cul));
				System.GC.Collect ();
				};
				// c1.closestream
				return "";  
		}
		catch (Exception __sescriuarlex) {	if (ShowError (__sescriuarlex, "_gestfiles_escriuarl")) return "";   }
		return "";} 



		/// <summary>
		/// Loads a "key#value" file into the shared hashtable, which is cleared first. Each line is
		/// split at its first '#' into key and value.
		/// </summary>
		private string __gestfiles_llegirhash (string var__gestfiles_arxiu) {
			string var__gestfiles_l = "";
			string var__gestfiles_l2 = "";
			string var__gestfiles_c = "";
			string var__gestfiles_cl = "";
			string var__gestfiles_p = "";
			try {
				// 'Llegeix un arxiu de text i el carrega en un array
				((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).Clear ();
				htStreams.Add ("_" + ("GestFiles_c1").ToLower (cul), new CStreamReader (System.IO.Path.Combine (b4pdir, var__gestfiles_arxiu), System.Text.Encoding.UTF8));
				// c1 = readstream (arxiu)
				var__gestfiles_l = var__gestfiles_l2 = ((System.IO.StreamReader)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).ReadLine ();
				var__gestfiles_l2 = var__gestfiles_l == null ? "@eof@" : var__gestfiles_l;
				while (!LCompareEqual (var__gestfiles_l2, "@eof@")) {
					// l = lread (c1)
					// l2=l
					// if l = null then l2="@eof@"
					{
						// sepmots writes its result into the shared var__gestfiles_mots field
						// rather than returning it, so it must run right before the mots[0] read.
						// The value is all that follows the first '#'. A line with no '#' throws,
						// the reader is closed and ShowError is raised for the whole load.
						__gestfiles_sepmots (var__gestfiles_l2, ("#"));
						((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).Add ((var__gestfiles_c = var__gestfiles_mots[0]) == null ? "" : var__gestfiles_c, (var__gestfiles_cl = var__gestfiles_l2.Substring (var__gestfiles_c.Length + 1)) == null ? "" : var__gestfiles_cl);
						// sepmots (l2, "#")
						// h.add (c = mots(0), cl = mots(1))
						if ((var__gestfiles_p = ((System.IO.StreamReader)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).ReadLine ()) != null) {
							var__gestfiles_l2 = var__gestfiles_p;
						}
						else {
							var__gestfiles_l2 = "@eof@";
						}
					}
					// while l != "@eof@":l2 = l:sepmots(l2, "#"):h.Add(c = mots(0), cl = mots(1)):l=lread(c1):l2=l : if l = null then  l = "@eof@":wend
				}
				if (htStreams.Contains ("_" + ("GestFiles_c1").ToLower (cul))) {
				((IStream)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).Close ();
				htStreams.Remove ("_" + ("GestFiles_c1").ToLower (cul));
				System.GC.Collect ();
				};
				// closestream c1
				return "";  
		}
		catch (Exception __sllegirhashex) {
				if (htStreams.Contains ("_" + ("GestFiles_c1").ToLower (cul))) {
				((IStream)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).Close ();
				htStreams.Remove ("_" + ("GestFiles_c1").ToLower (cul));
				};
			if (ShowError (__sllegirhashex, "_gestfiles_llegirhash")) return "";   }
		return "";} 



		/// <summary>
		/// Saves the shared hashtable as "key#value" lines, overwriting the file. Entries are
		/// written by index through GetKey and GetValue, so llegirhash reads the same format back.
		/// </summary>
		private string __gestfiles_escriuhash (string var__gestfiles_arxiu) {
			string var__gestfiles_i = "";
			string var__gestfiles_c = "";
			string var__gestfiles_cl = "";
			try {
				// 'Escriu en un arxiu un array de text
				htStreams.Add ("_" + ("GestFiles_c1").ToLower (cul), new CStreamWriter (System.IO.Path.Combine (b4pdir, var__gestfiles_arxiu), false, System.Text.Encoding.UTF8));
				// c1 = comm.writestream (path (arxiu), false)
				var__gestfiles_i = "0";
				{
					// Count - 1 gives -1 for an empty table, so the loop never runs and an empty
					// file is written.
					double forlmt = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).Count - 1;
					for (double var__gestfiles_i_forcount = var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL); var__gestfiles_i_forcount <= forlmt; var__gestfiles_i_forcount++) {
						var__gestfiles_i = var__gestfiles_i_forcount.ToString (Dbasic.Other.CUL);
						// for i = 0 to h.count-1
						{
							var__gestfiles_c = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).GetKey ((int)((var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL))));
							var__gestfiles_cl = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).GetValue ((int)((var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL))));
							// c = h.getkey(i) : cl = h.getValue(i)
							((System.IO.StreamWriter)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).WriteLine (var__gestfiles_c + "#" + var__gestfiles_cl);
							// c1.writeLine (c + "#" + cl)
						}
					}
				}
				if (htStreams.Contains ("_" + ("GestFiles_c1").ToLower (cul))) {
				((IStream)htStreams["_" + ("GestFiles_c1").ToLower (cul)]).Close ();
				htStreams.Remove ("_" + ("GestFiles_c1").ToLower (cul));
				System.GC.Collect ();
				};
				// c1.closestream
				return "";  
		}
		catch (Exception __sescriuhashex) {	if (ShowError (__sescriuhashex, "_gestfiles_escriuhash")) return "";   }
		return "";} 



		/// <summary>
		/// For each hashtable entry, calls the sub named "&lt;nmod&gt;.&lt;key&gt;" through htSubs
		/// with the entry value as its single argument. Every key must name a registered
		/// one-argument (del1) sub in that module, or the lookup or the delegate cast fails and
		/// ShowError is raised.
		/// </summary>
		private string __gestfiles_exehash (string var__gestfiles_nmod) {
			string var__gestfiles_i = "";
			try {
				// 'Executa un sub del mateix mòdul per a cada entrada al hashtable
				var__gestfiles_i = "0";
				{
					double forlmt = ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).Count - 1;
					for (double var__gestfiles_i_forcount = var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL); var__gestfiles_i_forcount <= forlmt; var__gestfiles_i_forcount++) {
						var__gestfiles_i = var__gestfiles_i_forcount.ToString (Dbasic.Other.CUL);
						// for i = 0 to h.count-1
						((b4p.del1)htSubs["_" + Dbasic.Other.FixRuntimeControlName (var__gestfiles_nmod + "." + ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).GetKey ((int)((var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL)))), ("gestfiles")).ToLower (cul)]) (((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).GetValue ((int)((var__gestfiles_i == "" ? 0 : double.Parse (var__gestfiles_i, Dbasic.Other.CUL)))));
						// runsub(nmod&"."&h.getkey(i), h.getValue(i))
					}
				}
				return "";  
		}
		catch (Exception __sexehashex) {	if (ShowError (__sexehashex, "_gestfiles_exehash")) return "";   }
		return "";} 



		/// <summary>
		/// Returns the value stored for a key in the shared hashtable. iniopcions relies on this
		/// for "TipTecl" and "So" after llegirhash has filled the table.
		/// </summary>
		private string __gestfiles_gethash (string var__gestfiles_clau) {
			try {
				// '''Retorna el valor associat a una clau del hashtable
				return ((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).Item (var__gestfiles_clau);  
		}
		catch (Exception __sgethashex) {	if (ShowError (__sgethashex, "_gestfiles_gethash")) return "";   }
		return "";} 



		/// <summary>
		/// Adds or replaces the value for a key, so a key that is set twice keeps only the later
		/// value. escropcions uses this before saving so the file always holds both options.
		/// </summary>
		private string __gestfiles_sethash (string var__gestfiles_clau, string var__gestfiles_val) {
			try {
				// '''Modifica el valor associat a una clau del hashtable
				((Dbasic.EnhancedControls.CEnhancedHashtable)htControls["_" + Dbasic.Other.FixRuntimeControlName ("Hash1", ("gestfiles")).ToLower (cul)]).AddOrUpdate (var__gestfiles_clau, var__gestfiles_val);
				// h.AddOrUpdate(clau, val)
				return "";  
		}
		catch (Exception __ssethashex) {	if (ShowError (__ssethashex, "_gestfiles_sethash")) return "";   }
		return "";}


		/// <summary>
		/// Splits on every character of sign, not on the whole string as one separator. For example
		/// "a#b" with "#" gives ["a","b"]. The result is stored in var__gestfiles_mots for the
		/// caller to read.
		/// </summary>
		private string __gestfiles_sepmots (string var__gestfiles_t, string var__gestfiles_sign) {
			try {
				// ''s'engrega de fer split per aconseguir un array amb les diverses files separades /
				var__gestfiles_mots = var__gestfiles_t.Split (var__gestfiles_sign.ToCharArray ());
				// Callers read the split through the shared mots field, so an error here leaves
				// mots holding the previous split.
				return "";
		}
		catch (Exception __ssepmotsex) {	if (ShowError (__ssepmotsex, "_gestfiles_sepmots")) return "";   }
		return "";}
	}
}
