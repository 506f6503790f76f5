/*
 * Defines two remotable RemObjects SDK records. One is a grid description holding a name, a sort
 * string and an array of column records. The other is the column record, with a field name, a
 * width, a visibility flag and a sort order. Each record streams itself through ReadComplex and
 * WriteComplex. The serializer's RecordStrictOrder flag selects either declaration order or
 * alphabetical order, so reading and writing must agree on both orders. The columns array goes
 * through the serializer's generic Read/Write with its array type, and each class has an activator
 * that returns a blank instance for ReadComplex to fill.
 */
using System;
using RemObjects.SDK;
using RemObjects.SDK.Types;

namespace NorriNia
{
	#region TGridProperty
	  [System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemotableAttribute(ActivatorClass=typeof(TGridProperty_Activator))]
	public class TGridProperty: ComplexType
	{
		
		/// <summary>
		/// ReadComplex assigns these fields through the properties, not directly, so deserializing
		/// a record also raises one change notification per field.
		/// </summary>
		private string __gridname;
		private string __gridsort;
		private TGridColumn[] __columns;
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string gridname
		{
			get { return __gridname; }
			// The literal passed to TriggerPropertyChanged has to match the property name, so
			// renaming a property means renaming this string too.
			set { __gridname = (string)value; TriggerPropertyChanged("gridname"); }
		}
		
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string gridsort
		{
			get { return __gridsort; }
			set { __gridsort = (string)value; TriggerPropertyChanged("gridsort"); }
		}
		
		public virtual TGridColumn[] columns
		{
			get { return __columns; }
			set { __columns = (TGridColumn[])value; TriggerPropertyChanged("columns"); }
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			// Strict order follows declaration (gridname, gridsort, columns), while the else
			// branch is alphabetical (columns, gridname, gridsort). Each branch must list the same
			// fields in the same order as the matching branch of WriteComplex, or values end up in
			// the wrong fields.
			if (aSerializer.RecordStrictOrder)
			{
				this.gridname = (string)aSerializer.ReadWideString("gridname");
				this.gridsort = (string)aSerializer.ReadWideString("gridsort");
				this.columns = (TGridColumn[])aSerializer.Read("columns", typeof(TGridColumn[]), StreamingFormat.Default);
			}
			else
			{
				this.columns = (TGridColumn[])aSerializer.Read("columns", typeof(TGridColumn[]), StreamingFormat.Default);
				this.gridname = (string)aSerializer.ReadWideString("gridname");
				this.gridsort = (string)aSerializer.ReadWideString("gridsort");
			}
		}

		public override void WriteComplex(Serializer aSerializer)
		{
			// Mirrors ReadComplex branch for branch. A new field has to be added to both branches
			// here and to both branches in ReadComplex, at matching positions.
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("gridname", this.gridname);
				aSerializer.WriteWideString("gridsort", this.gridsort);
				aSerializer.Write("columns", this.columns, typeof(TGridColumn[]), StreamingFormat.Default);
			}
			else
			{
				aSerializer.Write("columns", this.columns, typeof(TGridColumn[]), StreamingFormat.Default);
				aSerializer.WriteWideString("gridname", this.gridname);
				aSerializer.WriteWideString("gridsort", this.gridsort);
			}
		}

		public TGridProperty(): base()
		{
		}

	}

	
	#endregion
	
	#region TGridProperty_Activator
	[RemObjects.SDK.ActivatorAttribute()]
	  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TGridProperty_Activator : TypeActivator
	{
		
		/// <summary>
		/// Returns a TGridProperty whose name, sort and columns are all null, which ReadComplex
		/// then fills.
		/// </summary>
		public override object CreateInstance()
		{
		  return new TGridProperty();
		}
	}
	
	#endregion
	#region TGridColumn
	  [System.Reflection.ObfuscationAttribute(Exclude=true)]
	[RemotableAttribute(ActivatorClass=typeof(TGridColumn_Activator))]
	public class TGridColumn: ComplexType
	{
		
		private string __fieldname;
		private System.Int32 __width;
		private System.Boolean __visible;
		private System.Int32 __sortorder;
		[StreamAsAttribute(StreamingFormat.Binary)]
		public virtual string fieldname
		{
			get { return __fieldname; }
			set { __fieldname = (string)value; TriggerPropertyChanged("fieldname"); }
		}
		
		public virtual System.Int32 width
		{
			get { return __width; }
			set { __width = (System.Int32)value; TriggerPropertyChanged("width"); }
		}
		
		public virtual System.Boolean visible
		{
			get { return __visible; }
			set { __visible = (System.Boolean)value; TriggerPropertyChanged("visible"); }
		}
		
		public virtual System.Int32 sortorder
		{
			get { return __sortorder; }
			set { __sortorder = (System.Int32)value; TriggerPropertyChanged("sortorder"); }
		}
		
		public override void ReadComplex(Serializer aSerializer)
		{
			// Strict order is fieldname, width, visible, sortorder, and non-strict order is
			// alphabetical: fieldname, sortorder, visible, width. Both width and sortorder are
			// read with ReadInt32, so if read and write disagreed on their order the two values
			// would be swapped without any error.
			if (aSerializer.RecordStrictOrder)
			{
				this.fieldname = (string)aSerializer.ReadWideString("fieldname");
				this.width = (System.Int32)aSerializer.ReadInt32("width");
				this.visible = (System.Boolean)aSerializer.ReadBoolean("visible");
				this.sortorder = (System.Int32)aSerializer.ReadInt32("sortorder");
			}
			else
			{
				this.fieldname = (string)aSerializer.ReadWideString("fieldname");
				this.sortorder = (System.Int32)aSerializer.ReadInt32("sortorder");
				this.visible = (System.Boolean)aSerializer.ReadBoolean("visible");
				this.width = (System.Int32)aSerializer.ReadInt32("width");
			}
		}

		/// <summary>
		/// Must stay in lockstep with ReadComplex, with the same two orders using the same typed
		/// calls (WriteWideString, WriteInt32, WriteBoolean).
		/// </summary>
		public override void WriteComplex(Serializer aSerializer)
		{
			if (aSerializer.RecordStrictOrder)
			{
				aSerializer.WriteWideString("fieldname", this.fieldname);
				aSerializer.WriteInt32("width", this.width);
				aSerializer.WriteBoolean("visible", this.visible);
				aSerializer.WriteInt32("sortorder", this.sortorder);
			}
			else
			{
				aSerializer.WriteWideString("fieldname", this.fieldname);
				aSerializer.WriteInt32("sortorder", this.sortorder);
				aSerializer.WriteBoolean("visible", this.visible);
				aSerializer.WriteInt32("width", this.width);
			}
		}

		public TGridColumn(): base()
		{
		}

	}

	
	#endregion
	
	#region TGridColumn_Activator
	[RemObjects.SDK.ActivatorAttribute()]
	  [System.Reflection.ObfuscationAttribute(Exclude=true, ApplyToMembers=false)]
	public class TGridColumn_Activator : TypeActivator
	{
		
		/// <summary>
		/// Returns a column with C# defaults (fieldname null, width 0, visible false, sortorder 0),
		/// which ReadComplex then fills.
		/// </summary>
		public override object CreateInstance()
		{
		  return new TGridColumn();
		}
	}
	
	#endregion
}
