/*
 * Builds readable revision-note text for an export. GenerateRevisionNoteTranslate summarises the
 * move, rotate and scale values typed into a transform window. GenerateRevisionNote appends a list
 * of exported parameters and created tags to each data stream, using the two counting helpers to
 * choose headers and per-category prefixes. The class also holds shared caption, label and help
 * strings.
 */
using ExportUI.Base;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PelteFen;

namespace ExportUI
{
  /// <summary>
  /// This class hold utility methods that are common for all SU exporters.
  /// </summary>
  internal class ExportUIUtil
  {
    public static string CAPTION_EXPORTER = "VEO Exporter";

    public static string LABEL_ORPHANED_MS = "Not saved to project";

    /// <summary>
    /// Used as the help-button text of MatchingMSWindow.
    /// </summary>
    public static string HelpMessageFingerprintId = "VEO uses fingerprint ID to match source model files and VEO Model Streams. " +
      "Different source model files from the same template may have the same fingerprint ID.";


    public static string GenerateTranslateWarning(string fieldName)
    {
      return "Check your fields! We can only accept numbers in the " + fieldName + " field right now.";
    }

    public static string GenerateRevisionNoteTranslate(MSTransformWindow tw)
    {
      StringBuilder moveTransRev = new StringBuilder();
      string metricSep = "meters";

      if (!tw.UsingMetric)
      {
        metricSep = "feet";
      }

      // Fields are compared as raw text, so "0.0" or " 0" counts as a change and is listed.
      // Example: metric, move X "2", Y and Z "0", no rotation, scale "1" gives "Move: x = 2meters,
      // y = 0meters, z = 0meters\n\n". With nothing changed, the result is a single newline.
      if (tw.textBoxMoveX.Text != "0" || tw.textBoxMoveY.Text != "0" || tw.textBoxMoveZ.Text != "0")
      {
        moveTransRev.Append("Move: ");
        moveTransRev.Append("x = " + tw.textBoxMoveX.Text + metricSep + ", ");
        moveTransRev.Append("y = " + tw.textBoxMoveY.Text + metricSep + ", ");
        moveTransRev.Append("z = " + tw.textBoxMoveZ.Text + metricSep + "\n");
      }
      if (tw.textBoxRotateX.Text != "0" || tw.textBoxRotateY.Text != "0" || tw.textBoxRotateZ.Text != "0")
      {
        moveTransRev.Append("Rotate: x = " + tw.textBoxRotateX.Text + "degree, ");
        moveTransRev.Append("y = " + tw.textBoxRotateY.Text + "degree, ");
        moveTransRev.Append("z = " + tw.textBoxRotateZ.Text + "degree\n");
      }

      if (tw.textBoxScale.Text != "1")
      {
        // The scale entry has no newline of its own; the unconditional newline below ends it.
        moveTransRev.Append("Scale: " + tw.textBoxScale.Text);
      }
      moveTransRev.Append("\n");

      return moveTransRev.ToString();
    }

    public static void GenerateRevisionNote(ExportSettings expSet)
    {
      // The text is appended to each stream's revisionNote with +=, so calling this twice on the
      // same settings repeats it.
      List<DataStreamInfo> dsInfo = expSet.DataStreams;

      for (int i = 0, sz = dsInfo.Count; i < sz; i++)
      {
        DataStreamInfo curDsInfo = dsInfo[i];
        StringBuilder paramChoice = new StringBuilder();
        StringBuilder tagChoices = new StringBuilder();

        Dictionary<ExportParameterCategory, List<ExportParameter>> paramMap = curDsInfo.newParameterMap;

        // Option 1 counts parameters marked Export and option 2 those marked CreateTag. Here the
        // totals only choose the header wording.
        if (CountInParamMap(1, paramMap) == 0)
        {
          paramChoice.Append("No Parameters\n");
        }
        else
        {
          paramChoice.Append("Parameters:\n");
        }

        if (CountInParamMap(2, paramMap) == 0)
        {
          tagChoices.Append("No Tags\n");
        }
        else
        {
          tagChoices.Append("Tags:\n");
        }

        // Each category adds one line to both sections, even when none of its parameters match.
        // Such a line has no category prefix.
        foreach (KeyValuePair<ExportParameterCategory, List<ExportParameter>> pair in paramMap)
        {
          StringBuilder paramsPerCat = new StringBuilder();
          StringBuilder tagsPerCat = new StringBuilder();
          if (CountInParamList(1, pair.Value) > 0)
          {
            paramsPerCat.Append(" " + pair.Key + "  - ");
          }
          if (CountInParamList(2, pair.Value) > 0)
          {
            tagsPerCat.Append(" " + pair.Key + "  - ");
          }

          foreach (ExportParameter param in pair.Value)
          {
            if (param.Export == true)
            {
              paramsPerCat.Append(param.ParamKey + ", ");
            }
            if (param.CreateTag == true)
            {
              tagsPerCat.Append(param.ParamKey);
              if (!String.IsNullOrEmpty(param.TagAlias))
              {
                // With an alias, an entry reads like "Area (as FloorArea), ".
                tagsPerCat.Append(" (as " + param.TagAlias + ")");
              }
              tagsPerCat.Append(", ");
            }
          }
          // Every entry ends with ", "; Util.TrimEnd is applied to the finished line before the
          // newline is added.
          paramChoice.Append(Util.TrimEnd(paramsPerCat.ToString()) + "\n");
          tagChoices.Append(Util.TrimEnd(tagsPerCat.ToString()) + "\n");
        }

        curDsInfo.revisionNote += paramChoice.ToString() + "\n" + tagChoices.ToString();
      }
    }

    /// <summary>
    /// Count the number in the Parameter Map with the given option
    /// </summary>
    public static int CountInParamMap(int option, Dictionary<ExportParameterCategory, List<ExportParameter>> map)
    {
      // Sums CountInParamList over every category; an empty map gives 0.
      int count = 0;
      foreach (KeyValuePair<ExportParameterCategory, List<ExportParameter>> pair in map)
      {
        count += CountInParamList(option, pair.Value);
      }
      return count;
    }

    /// <summary>
    /// Count the number of parameters with a given option in this list.
    /// </summary>
    public static int CountInParamList(int option, List<ExportParameter> list)
    {
      int count = 0;
      foreach (ExportParameter param in list)
      {
        // Any option other than 1 or 2 matches nothing, so the count stays 0.
        switch (option)
        {
          case 1:
            if (param.Export == true)
            {
              count++;
            }
            break;
          case 2:
            if (param.CreateTag == true)
            {
              count++;
            }
            break;
        }
      }
      return count;
    }

  }
}
