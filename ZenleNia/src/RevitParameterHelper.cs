/*
 * Turns Revit parameter values into display strings and reports the storage type that matches
 * those strings. Integer parameters named "Workset" are shown by workset name. The names come from
 * a static id-to-name cache that belongs to one document at a time and is rebuilt when a parameter
 * from another document arrives. GetParameterStorageType reports these parameters as String, so a
 * caller pairing the two methods sees a type that matches the text it gets.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ZenleNia
{
    class RevitParameterHelper
    {
        // We have special handling for Workset, and we try to return the parameter value as a string wherever possible.
        static Dictionary<int, string> worksetInfo = new Dictionary<int, string>();
        /// <summary>
        /// The document whose worksets fill worksetInfo. Comparing each element's document against
        /// it is what clears the cache when the document changes.
        /// </summary>
        static Document worksetDoc = null;

        /// <summary>
        /// Returns text for every storage type. Null or empty strings become "undefined", ids of
        /// zero or below become "NotApplicable", and None or unrecognised types give "Unknown
        /// Parameter StorageType". Integers and doubles use AsValueString, so doubles come back in
        /// display units rather than internal ones.
        /// </summary>
        public static string GetParameterValueString(Parameter para, Element elem)
        {
            switch (para.StorageType)
            {
                case StorageType.String:
                    {
                        string val = para.AsString();
                        return (String.IsNullOrEmpty(val) ? "undefined" : val);
                    }

                case StorageType.Integer:
                    {
                        int iVal = para.AsInteger();
                        if (para.Definition.Name == "Workset")
                        {
                            if (worksetDoc == null || !elem.Document.Equals(worksetDoc))
                            {
                                worksetInfo.Clear();
                                worksetDoc = elem.Document;
                            }
                            // On a cache miss, every workset of the document is collected and
                            // added, so one miss fills the names of all of them. An id still
                            // missing afterwards returns "UNKNOWN Workset" without being recorded,
                            // so the same id triggers another collection on its next call.
                            if (!worksetInfo.ContainsKey(iVal))
                            {
                                FilteredWorksetCollector collector = new FilteredWorksetCollector(elem.Document);
                                
                                foreach (Workset w in collector)
                                {
                                    int wset = w.Id.IntegerValue;
                                    if (!worksetInfo.ContainsKey(wset))
                                        worksetInfo.Add(wset, w.Name);
                                }

                                if (!worksetInfo.ContainsKey(iVal))
                                    return "UNKNOWN Workset";
                            }
                            return worksetInfo[iVal];
                        }
                        return (para.AsValueString()); // Return the human readable String version
                    }

                case StorageType.Double:
                    {
                        return para.AsValueString();    // This will return an equivalent String value in the proper units (human readable units).
                    }

                case StorageType.ElementId:
                    {
                        ElementId id = para.AsElementId();
                        int idInt = 0;
                        idInt = id.IntegerValue;
                        // Zero and negative ids, including InvalidElementId, are reported as
                        // "NotApplicable" without any element lookup.
                        if (idInt <= 0)
                            return "NotApplicable";

                        Element e = null;
                        {
                            e = elem.Document.GetElement(id);
                            return e.Name;
                        }
                    }

                case StorageType.None:
                    {
                        return "Unknown Parameter StorageType";
                    }

                default:
                    return "Unknown Parameter StorageType";
            }
        }

        /// <summary>
        /// Mirrors the parameter's storage type, except that an integer named "Workset" is reported
        /// as String to match the workset name GetParameterValueString returns for it. None and
        /// unrecognised types map to None.
        /// </summary>
        public static StorageType GetParameterStorageType(Parameter para)
        {
            switch (para.StorageType)
            {
                case StorageType.String:
                    {
                        return StorageType.String;
                    }

                case StorageType.Integer:
                    {
                        if (para.Definition.Name == "Workset")
                            return StorageType.String;
                        return StorageType.Integer;
                    }

                case StorageType.Double:
                    {
                        return StorageType.Double;
                    }

                case StorageType.ElementId:
                    {
                        return StorageType.ElementId;
                    }

                case StorageType.None:
                    {
                        return StorageType.None;
                    }

                default:
                    return StorageType.None;
            }
        }

    }
}
