/*
 * Tries the registered delimited formats in the order they were added and keeps the first one
 * whose delimiter appears in the string and whose fields all extract, so GetParserInstance can
 * return it.
 */
using System;
using System.Collections.Generic;

 
namespace Se.BELNOLIO.Utils
{
	public class DelimitedParser : IBarcodeParser
	{
		private List<DelimitedParserInstance> parsers;
		private DelimitedParserInstance successparser;
		public DelimitedParser()
		{
			parsers =new List<DelimitedParserInstance>();
			successparser = null;
		}
		public void Add(DelimitedParserInstance instance)
		{
			parsers.Add(instance);
		}

		public bool Match(string str)
		{
			// This is cleared first, so a failed match never leaves the instance from an earlier
			// call.
			successparser = null;
			foreach (DelimitedParserInstance instance in parsers)
			{
				if ((str.IndexOf(instance.Delimitor) !=-1)  && instance.Match(str))
				{
					successparser = instance;
					return true;
				}
			}
			return false;
		}

		internal DelimitedParserInstance GetParserInstance()
		{
			return successparser;
		}
	}
}
