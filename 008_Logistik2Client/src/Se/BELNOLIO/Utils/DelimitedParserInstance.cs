/*
 * Describes one delimited barcode layout: a map from field kind to split position, plus public
 * fields that Match fills with the extracted text.
 */
using System;
using System.Collections.Generic;
 
namespace Se.BELNOLIO.Utils
{
	public class DelimitedParserInstance
	{
		public string ArticleNo;
		public string Barcode;
		public string SerialNo;
		public string BatchNo;
		public string BestBeforeDate;
		public string Delimitor;
		public int MaxFields;
		public string Name;
		
		Dictionary<FieldMap,int> map;

		public DelimitedParserInstance()
		{
			Delimitor =";";
			MaxFields =0;
			map		=new Dictionary<FieldMap, int>();
			ArticleNo = null;
            Barcode = null;
            BatchNo = null;
            BestBeforeDate = null;
            SerialNo =null;
		}

		public void  Add(FieldMap map,int position)
		{
			// A negative position leaves that field unmapped, and adding the same field kind twice
			// throws from Dictionary.Add.
			if (position > -1)
			{
				this.map.Add(map,position);
			}
		}

		
		public bool Match(string str)
		{
			string[] items;
			try
			{
				// Each character of Delimitor is a separator. With ";", the string "A;B" gives two
				// items, so a field mapped to position 2 throws and the catch returns false.
				items=str.Split(Delimitor.ToCharArray());
				foreach (FieldMap key in map.Keys)
				{
					int j= map[key];
					switch (key)
					{
						case FieldMap.ArticleNo:
							ArticleNo=items[j];
							break;					
						case FieldMap.Barcode:
							Barcode=items[j];
							break;
						case FieldMap.BatchNo:
							BatchNo=items[j];
							break;
						case FieldMap.BestBeforeDate:
							BestBeforeDate=items[j];
							break;
						case FieldMap.SerialNo:
							SerialNo= items[j];
							break;
						default:
							return false;
					}
				}
				return true;
			}
			catch (Exception)
			{
				// Fields assigned before the failing index keep their new values.
				return false;
			}
		}
		
	}
}
