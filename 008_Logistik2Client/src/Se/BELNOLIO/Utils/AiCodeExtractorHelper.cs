/*
 * Maps a lookup key to a field of an AiCode value. The lookup uses a table built once from the
 * settings' mappings and falls back to the settings' default field for keys that have no mapping.
 * Keys are compared upper-cased.
 */
using System;
using System.Collections.Generic;
using Logistik2Client;

namespace Se.BELNOLIO.Utils {
	public class AiCodeExtractorHelper {
		Dictionary<string, TAiCodeMapping> dict;
		TAiCodeSettings props;

		private AiCodeExtractorHelper (TAiCodeSettings props) {
			this.props = props;
			dict = new Dictionary<string, TAiCodeMapping>();
			CreateHash(props);
		}

		private void CreateHash (TAiCodeSettings props) {
			if (props.mappings != null) {
				foreach (TAiCodeMapping r in props.mappings) {
					// Mapping values that differ only in case become the same key, and
					// Dictionary.Add throws ArgumentException for the duplicate.
					dict.Add(r.value.ToUpper(), r);
				}
			}
		}

		public static AiCodeExtractorHelper CreateAiCodeExtractor (TAiCodeSettings props) {
			var r = new AiCodeExtractorHelper(props);
			return r;
		}

		public object Get (AiCode aicode, string key) {
			var x = key.ToUpper();
			TAiCodeField field = props.defaultvaluefield;
			if (dict.ContainsKey(x)) {
				field = dict[x].field;
			}
			switch (field) {
				case TAiCodeField.none:
					return null;
				case TAiCodeField.one:
					return 1;
				case TAiCodeField.quantity:
					return aicode.ItemCount;
				case TAiCodeField.weight:
					// Any failure while converting the weight returns null instead of an
					// exception.
					try {
						return aicode.GetTradeMasure(aicode.NetWeightKG);
					} catch (Exception) {
						return null;
					}
				case TAiCodeField.volume:
					return aicode.NetVolumeM3;
				default:
					throw new NotImplementedException("TAiCodeField not implemented: " + field);
			}
		}
	}
}
