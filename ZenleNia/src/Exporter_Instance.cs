/*
 * Exports the symbol geometry of a geometry instance as a nested node, bracketed by
 * InstanceManager.Open and Close on the instance's symbol; missing geometry is logged and skipped,
 * and an empty geometry or missing symbol adds nothing.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using PelteFen;

namespace ZenleNia
{
    class Exporter_Instance
    {
        internal static void Go(Element elem, string elementName, int objectNum, List<MeshNode> nodeList,
            GeometryInstance instance, Transform t)
        {
            GeometryElement symbolGeometry = instance.SymbolGeometry;
            if (symbolGeometry == null)
            {
                ExportRevitToM6.logger.Warn("Exporter_Instance.Go() instance.SymbolGeometry is null for " + elementName);
                return;
            }

            IEnumerable<GeometryObject> enumerable = symbolGeometry;
            if (instance.Symbol != null && enumerable.GetEnumerator().MoveNext())
            {
                InstanceManager.Open(instance.Symbol);
                // Composes the outer transform with the instance's own, so the instance transform
                // is applied first.
                Transform combinedTransform = t.Multiply(instance.Transform);
                MeshNode node = ExportRevitToM6.exportElement(elem, enumerable, combinedTransform);
                if(node!=null) nodeList.Add(node);
                InstanceManager.Close(instance.Symbol.UniqueId);
            }
        }
    }
}
