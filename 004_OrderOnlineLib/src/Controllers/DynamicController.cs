/*
 * Generates types at run time that subclass report model classes and add copies of the properties
 * of matching source model types. CreateDynamicClasses builds such a type for order, order row,
 * customer, article, Prm and terms of payment. It adds each one to TypeRepository.TypeRepos under
 * the name given by Defs.GetTypeName. BuildDynamicTypeWithProperties defines each type and filters
 * the source properties, and CreateProperty emits a field-backed property for each one that
 * passes. Any failure while building the set is logged as fatal and rethrown.
 */
using BELNOLIO.Adk.Models;
using OrderOnlineLib.Helpers;
using OrderOnlineLib.Models.Report;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;

namespace OrderOnlineLib.Controllers
{
    public class DynamicController
    {
        public void CreateDynamicClasses()
        {
            try
            {
                // Every type is emitted while the dictionary is built, before anything is added to
                // the repository. A failure during building therefore leaves the repository
                // untouched, while a failure partway through adding can leave some entries in
                // place. For the order type, any property named Rows or typed as an OrderRow array
                // is left out.
                foreach (var child in new Dictionary<string, Type>() 
                { 
                    { Defs.GetTypeName(Defs.MyDefinedType.Order), 
                        BuildDynamicTypeWithProperties(typeof(ReportOrderModel.ReportOrderItemModel), typeof(BELNOLIO.Adk.Models.Order), Defs.GetTypeName(Defs.MyDefinedType.Order),new List<Type>(){typeof(BELNOLIO.Adk.Models.OrderRow[])}, new List<string>(){ "Rows" })
                    }, 
                    { Defs.GetTypeName(Defs.MyDefinedType.OrderRow), 
                        BuildDynamicTypeWithProperties(typeof(ReportOrderModel.ReportOrderRowModel), typeof(BELNOLIO.Adk.Models.OrderRow), Defs.GetTypeName(Defs.MyDefinedType.OrderRow), null, null)
                    }, 
                    { Defs.GetTypeName(Defs.MyDefinedType.Customer),
                        BuildDynamicTypeWithProperties(typeof(ReportOrderModel.ReportOrderCustomerModel), typeof(BELNOLIO.Adk.Models.Customer), Defs.GetTypeName(Defs.MyDefinedType.Customer), null, null)
                    }, 
                    { Defs.GetTypeName(Defs.MyDefinedType.Article), 
                        BuildDynamicTypeWithProperties(typeof(ReportOrderModel.ReportOrderArticleModel), typeof(BELNOLIO.Adk.Models.Article), Defs.GetTypeName(Defs.MyDefinedType.Article), null, null)
                    }, 
                    { Defs.GetTypeName(Defs.MyDefinedType.Prm), 
                        BuildDynamicTypeWithProperties(typeof(AReportModel.ReportPrmModel), typeof(BELNOLIO.Adk.Models.Prm), Defs.GetTypeName(Defs.MyDefinedType.Prm), null, null)
                    }, 
                    { Defs.GetTypeName(Defs.MyDefinedType.TermsOfPayment), 
                        BuildDynamicTypeWithProperties(typeof(ReportOrderModel.ReportTermsOfPaymentModel), typeof(BELNOLIO.Adk.Models.TermsOfPayment), Defs.GetTypeName(Defs.MyDefinedType.TermsOfPayment), null, null)
                    } 
                })
                {
                    TypeRepository.TypeRepos.Add(child.Key, child.Value);                    
                }
            }
            catch (Exception ex)
            {
                LogLog.Log.Fatal("Unable to create types for type repository", ex);
                throw;
            }
        }

        /// <summary>
        /// Each call defines a new dynamic assembly and module with the same fixed name, so each
        /// generated type lives in its own assembly. A source property is copied only when all four
        /// hold: it is declared under the namespace prefix tested below, its type is not in
        /// skipTypes, its name is not in skipNames, and the parent has no property with the same
        /// name and type. Null skip lists skip nothing.
        /// </summary>
        public Type BuildDynamicTypeWithProperties(Type parentType, Type srcType, string childType, List<Type> skipTypes, List<string> skipNames)
        {
            AppDomain myDomain = Thread.GetDomain();


            AssemblyName myAsmName = new AssemblyName();
            myAsmName.Name = "MyDynamicAssembly";


            AssemblyBuilder assemblyBuilder = myDomain.DefineDynamicAssembly(myAsmName, AssemblyBuilderAccess.RunAndSave);


            ModuleBuilder modulebuilder = assemblyBuilder.DefineDynamicModule(myAsmName.Name, myAsmName.Name + ".dll");

            
            TypeBuilder typeBuilder = modulebuilder.DefineType(childType, TypeAttributes.Public);

            // No constructor is defined, so the runtime adds a default one that calls the parent's
            // parameterless constructor. CreateType fails if the parent has none that is
            // accessible.
            typeBuilder.SetParent(parentType);

            //Load all properties from srctype
            var sourceProperties = srcType.GetProperties();
            var targetProperties = parentType.GetProperties();

            foreach (var prop in sourceProperties)
            {
                // Testing DeclaringType keeps only properties declared in types under this prefix,
                // which drops properties inherited from base classes in other namespaces.
                if (prop.DeclaringType.FullName.StartsWith("BELNOLIO.Adk.Models"))//only modify Adk models
                {
                    //skip types

                    if (skipTypes == null || skipTypes.Contains(prop.PropertyType) == false)
                    {
                        //Skip names!

                        if (skipNames == null || skipNames.Contains(prop.Name) == false)
                        {
                            //Find all properties that do not allready exist in parent type!!!

                            if (targetProperties.Any(x => x.PropertyType == prop.PropertyType && x.Name == prop.Name) == false)
                            {
                                try
                                {
                                    //create a new property
                                    CreateProperty(typeBuilder, prop);
                                }
                                catch (Exception ex)
                                {
                                    // A property that cannot be emitted is logged and left out,
                                    // and the type is still created with the rest.
                                    LogLog.Instance.ItemError(string.Format("Unable to reflect property {0} {1}, skipping", prop.Name, prop.PropertyType), ex);
                                }
                            }
                        }
                    }
                }
            }
            Type _Template = typeBuilder.CreateType();
            
            return _Template;
        }

        /// <summary>
        /// Emits a property named "D" plus the source name, backed by a private field named with
        /// the lowercased source name: source Amount becomes DAmount over a field named amount.
        /// Because of the prefix, a copied property never shares a name with a parent property that
        /// has the source name but a different type, which the filter lets through.
        /// </summary>
        private void CreateProperty(TypeBuilder typeBuilder, PropertyInfo prop)
        {            
            FieldBuilder fldBuiler = typeBuilder.DefineField(prop.Name.ToLower(), prop.PropertyType, FieldAttributes.Private);
            PropertyBuilder propBuilder = typeBuilder.DefineProperty(String.Concat("D", prop.Name), PropertyAttributes.HasDefault, prop.PropertyType, null);
                            
            // SetConstant only records a default value in metadata. The field itself still starts
            // at the runtime default for its type.
            propBuilder.SetConstant(TypeHelper.GetDefaultValue(prop));

            // SpecialName together with the get_ and set_ method names is the pattern reflection
            // and data binding expect for property accessors.
            MethodAttributes getSetAttr = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

            //creating the getter method of the property           
            MethodBuilder custNameGetPropMthdBldr = typeBuilder.DefineMethod("get_" + "D" + prop.Name, getSetAttr, prop.PropertyType, Type.EmptyTypes);                       
            ILGenerator custNameGetIL = custNameGetPropMthdBldr.GetILGenerator();
            // The getter loads this and returns the field. The setter loads this and the value and
            // stores the value into the field.
            custNameGetIL.Emit(OpCodes.Ldarg_0);
            custNameGetIL.Emit(OpCodes.Ldfld, fldBuiler);
            custNameGetIL.Emit(OpCodes.Ret);

            //creating the setter method of the property              
            MethodBuilder custNameSetPropMthdBldr = typeBuilder.DefineMethod("set_" + "D" + prop.Name, getSetAttr, null, new Type[] { prop.PropertyType });                      
            ILGenerator custNameSetIL = custNameSetPropMthdBldr.GetILGenerator();
            custNameSetIL.Emit(OpCodes.Ldarg_0);
            custNameSetIL.Emit(OpCodes.Ldarg_1);
            custNameSetIL.Emit(OpCodes.Stfld, fldBuiler);
            custNameSetIL.Emit(OpCodes.Ret);

            //mapping the get and set method with property           
            propBuilder.SetGetMethod(custNameGetPropMthdBldr);           
            propBuilder.SetSetMethod(custNameSetPropMthdBldr);
        }
    }
}
