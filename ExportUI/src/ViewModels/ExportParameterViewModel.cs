/*
 * Holds the state behind a parameter-selection screen: which parameters of each model category are
 * exported or tagged. Two dictionaries drive it: _parameterMap holds the chosen parameters per
 * category, and _parameterReverseMap holds the parameters now listed, each with the categories it
 * came from. Selecting categories fills the reverse map from the host,
 * setCheckStatusAgainstParameterMap copies the map's flags onto the listed parameters, and user
 * edits flow back through ParameterChanged and updateParameterInMap. The option key decides where
 * the map comes from: cleared, edited by hand, read from an XML file, or taken from stored export
 * settings. Property-change events keep the bound counts, lists and header checkboxes current.
 */
using ExportUI.Base;
using ExportUI.Extensions;
using log4net;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Data;
using System.Xml;

namespace ExportUI.ViewModels
{
  public class ExportParameterViewModel : INotifyPropertyChanged
  {
    private static readonly ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    // == Param Export Option  ==

    private bool _tagLimitWarned = false;
    /// <summary>
    /// Tag count above which ParameterChanged shows its warning; the warning text spells the number
    /// out on its own, so both must change together. _tagLimitWarned keeps that warning to once per
    /// instance.
    /// </summary>
    private static int RECOMMENDED_TAG_LIMIT = 20;
    private EnumExportOption _expOpt;

    internal TabParameter ParentWindow; // sheets overriding this use the MainWindow set by the Exporter VM, so we can't rely on that
    private EnumExportParameters _parameterExportOption;
    private List<ParameterExportOptionItem> _parameterExportOptionItems = new List<ParameterExportOptionItem>();
    /// <summary>
    /// Selected entry of the option combo, matched by Key rather than list position: 0 Default, 1
    /// Custom, 2 config file, 3 Previous Parameters.
    /// </summary>
    private int _currentKey = 0;
    /// <summary>
    /// File name only, without its folder; while it is empty the key 2 entry keeps its "Load Config
    /// File..." label.
    /// </summary>
    private string _configFileName = "";

    /// <summary>
    /// The constructor reads the selected export stream through the static VEOExportUI view models,
    /// so they must exist first. The view wraps _categories, which is only ever cleared and
    /// refilled, never replaced, so the filter stays attached.
    /// </summary>
    public ExportParameterViewModel(EnumExportOption expOpt)
    {
      _expOpt = expOpt;
      ResetCategories();
      _categoriesView = CollectionViewSource.GetDefaultView(Categories);
      _categoriesView.Filter = CategoryFilter;
    }

    public EnumExportParameters ParameterExportOption
    {
      get { return _parameterExportOption; }
    }

    internal void ResetParameterOption()
    {
      var items = new List<ParameterExportOptionItem>();
      items.Add(new ParameterExportOptionItem() { Key = 0, Value = "Default" });
      items.Add(new ParameterExportOptionItem() { Key = 1, Value = "Custom" });
      var item2 = new ParameterExportOptionItem() { Key = 2, Value = "Load Config File..." };

      // Refreshes _configFileName from the options so the key 2 entry can show the loaded file's
      // name.
      SetConfigFileFromOptions();
      if (!_configFileName.Equals(""))
        item2.Value = _configFileName;

      items.Add(item2);

      // if this is not a new link, serve up parameters from past export settings
      if (!SelectedExportStream.ModelStreamLink.IsNew)
        items.Insert(1, new ParameterExportOptionItem() { Key = 3, Value = "Previous Parameters" });

      // Because key 3 is inserted at index 1 when the link is not new, list positions stop
      // matching keys, so selection must go by Key. The same list object is refilled so bindings
      // to it stay valid.
      _parameterExportOptionItems.Clear();
      _parameterExportOptionItems.AddRange(items);
      OnPropertyChanged("ParameterExportOptionItems");
    }

    public List<ParameterExportOptionItem> ParameterExportOptionItems
    {
      get { return _parameterExportOptionItems; }
    }

    internal int CurrentParameterExportOptionKey
    {
      set
      {
        _currentKey = value;
        // Keys 0 and 2 empty the map before use, while key 1 keeps whatever the map holds so hand
        // edits carry on from there.
        if (_currentKey == 0)       // using revit standard export
        {
          _parameterExportOption = EnumExportParameters.None;
          _parameterMap.Clear();
          ApplySelection = false;
        }
        else if (_currentKey == 1)  // using user's custom parameter map
        {
          _parameterExportOption = EnumExportParameters.Custom;
        }
        else if (_currentKey == 2) // read from pre-configured file
        {
          _parameterExportOption = EnumExportParameters.Config;
          _parameterMap.Clear();
          ApplySelection = false;
          // If the load fails the map stays empty while the option remains Config; ResetConfigFile
          // has already shown the reason.
          ResetConfigFile();
        }
        else if (_currentKey == 3) // read from previous export settings
        {
          // Key 3 shares the Custom export mode with key 1 but turns ApplySelection on, which
          // reloads the map from the selected model stream's stored export settings.
          _parameterExportOption = EnumExportParameters.Custom;
          ApplySelection = true;
        }

        // Every key can change the map, so both bound counts are refreshed whichever branch ran.
        OnPropertyChanged("ParametersInMapCount");
        OnPropertyChanged("TagsInMapCount");
      }

      get
      {
        return _currentKey;
      }
    }

    internal void SetConfigFileFromOptions()
    {
      // Only updates when a path is set; an empty path leaves the previously stored name in place.
      string configFile = VEOExportUI.OptionsTabVM.VeoConfigFilePath;
      if (!string.IsNullOrEmpty(configFile))
        _configFileName = Path.GetFileName(configFile);
    }

    /// <summary>
    /// Reads a file in the layout SaveMapToFile writes and, only on success, replaces the map,
    /// empties the category list and relabels the option combo. Returns false and leaves the map as
    /// it was when no path is set or the file cannot be opened or parsed.
    /// </summary>
    internal bool ResetConfigFile()
    {
      string configFile = VEOExportUI.OptionsTabVM.VeoConfigFilePath;
      if (string.IsNullOrEmpty(configFile))
      {
        MessageBox.Show("No Config File found. Use the \"Change Config File\" button below to load a new file.",
          ExportUIUtil.CAPTION_EXPORTER);
        return false;
      }
      try
      {
        var newMap = new Dictionary<ExportParameterCategory, List<ExportParameter>>();
        using (var fm = File.Open(configFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
        {
          XmlDocument doc = new XmlDocument();
          // No external resources are resolved while the document loads.
          doc.XmlResolver = null;
          doc.Load(fm);
          // Finds category elements at any depth, not only under veo/exporter/parameters.
          var categories = doc.GetElementsByTagName("category");
          foreach (XmlNode cat in categories)
          {
            string catName = "";
            ExportParameterCategory catKey = null;
            List<ExportParameter> catList = new List<ExportParameter>();
            foreach (XmlAttribute catAttrib in cat.Attributes)
            {
              if (catAttrib.Name == "name")
                catName = catAttrib.Value;
              catKey = new ExportParameterCategory(catName);
            }

            foreach (XmlNode param in cat.ChildNodes)
            {
              string paramName = "";
              string paramAlias = "";
              bool paramExport = false;
              bool paramTag = false;
              // A missing name or tagAlias attribute leaves an empty string.
              foreach (XmlAttribute attrib in param.Attributes)
              {
                string nm = attrib.Name;
                if (nm == "name")
                  paramName = attrib.Value;
                else if (nm == "tagAlias")
                  paramAlias = attrib.Value;
              }

              foreach (XmlNode exTg in param.ChildNodes)
              {
                string nm = exTg.Name;
                string txt = exTg.InnerText;
                // Values go through Boolean.Parse, which takes true or false in any letter case;
                // other text throws and ends the whole load in the general catch. An absent export
                // or tag element leaves that flag false.
                switch (nm)
                {
                  case "export":
                    paramExport = Boolean.Parse(txt);
                    break;
                  case "tag":
                    paramTag = Boolean.Parse(txt);
                    break;
                }
              }

              var exportParam = new ExportParameter(catKey, paramName, paramExport, paramTag, paramAlias);
              catList.Add(exportParam);
            }

            // A category that compares equal to one already added makes Add throw, and the whole
            // load fails with the parsing message.
            newMap.Add(catKey, catList);
          }
        }

        _parameterMap = newMap;
        // Assigning an empty list through the setter clears _categories in place, so the filtered
        // view shows nothing until categories are loaded again.
        Categories = new ObservableList<ExportParameterCategory>();   // reset the view
      }
      catch (FileNotFoundException)
      {
        logger.Error("Cannot find the previously set Config File: " + configFile);
        System.Windows.MessageBox.Show("Config File missing: " + configFile);
        // The missing path is cleared from the options, so the next attempt reports that no config
        // file is set instead of repeating this error.
        VEOExportUI.OptionsTabVM.VeoConfigFilePath = "";
        return false;
      }
      catch (Exception ex)
      {
        logger.Error("Config File parsing error: " + ex.Message);
        System.Windows.MessageBox.Show("Error parsing the Config File.");
        return false;
      }

      // Runs only after a successful load; ParentWindow must be set by then, or this line throws
      // outside the try block.
      ResetParameterOption();
      ParentWindow.ResetOptionText(_configFileName); // to write the name in the Parameter Option combo
      OnPropertyChanged("ParametersInMapCount");
      OnPropertyChanged("TagsInMapCount");

      return true;
    }

    internal void SaveMapToFile()
    {
      SaveFileDialog sfd = new SaveFileDialog();
      sfd.Filter = "VEO Exporter Config File|*.veo";
      sfd.AddExtension = true;
      // ShowDialog returns true only when the user confirms a file name, so cancelling writes
      // nothing.
      if (sfd.ShowDialog() == true)
      {
        XmlDocument doc = new XmlDocument();
        XmlElement root = doc.CreateElement("veo");
        XmlElement exporter = doc.CreateElement("exporter");
        XmlElement parameters = doc.CreateElement("parameters");
        foreach (var pair in _parameterMap)
        {
          string catName = pair.Key.CategoryName;
          XmlElement categoryEl = doc.CreateElement("category");
          XmlAttribute nameAttr = doc.CreateAttribute("name"); nameAttr.Value = catName;
          categoryEl.SetAttributeNode(nameAttr);
          foreach (var param in pair.Value)
          {
            string paramName = param.ParamKey;
            XmlElement paramEl = doc.CreateElement("parameter");
            XmlAttribute paramAttr = doc.CreateAttribute("name"); paramAttr.Value = paramName;
            paramEl.SetAttributeNode(paramAttr);
            if (!string.IsNullOrEmpty(param.TagAlias))
            {
              XmlAttribute aliasAttr = doc.CreateAttribute("tagAlias"); aliasAttr.Value = param.TagAlias;
              paramEl.SetAttributeNode(aliasAttr);
            }

            // Only true flags are written, and ResetConfigFile reads a missing element as false.
            // Example: a parameter exported but not tagged gets just an export element.
            if (param.CreateTag == true)
            {
              XmlElement tagEl = doc.CreateElement("tag");
              tagEl.AppendChild(doc.CreateTextNode("true"));
              paramEl.AppendChild(tagEl);
            }
            if (param.Export == true)
            {
              XmlElement exportEl = doc.CreateElement("export");
              exportEl.AppendChild(doc.CreateTextNode("true"));
              paramEl.AppendChild(exportEl);
            }

            categoryEl.AppendChild(paramEl);
          }
          parameters.AppendChild(categoryEl);
        }
        exporter.AppendChild(parameters);
        root.AppendChild(exporter);
        doc.AppendChild(root);
        // Saving to a path that already holds a file replaces it.
        doc.Save(sfd.FileName);
      }
    }

    // === Parameter Categories and Quickmatching ==

    private ObservableList<ExportParameterCategory> _categoriesInDoc = new ObservableList<ExportParameterCategory>();
    private ObservableList<ExportParameterCategory> _categories = new ObservableList<ExportParameterCategory>();
    /// <summary>
    /// The setter copies into the existing list rather than replacing it, so the collection view
    /// made in the constructor keeps filtering the same instance.
    /// </summary>
    public ObservableList<ExportParameterCategory> Categories
    {
      get { return _categories; }
      set
      {
        _categories.Clear();
        _categories.AddRange(value);
        OnPropertyChanged("Categories");
      }
    }

    /// <summary>
    /// The selected category to list parameters of.
    /// </summary>
    private ExportParameterCategory _selectedCategory = null;
    /// <summary>
    /// Write-only: picking one category rebuilds the listed parameters from scratch and copies
    /// their check states from the map before the grid and header checkboxes are told to refresh.
    /// </summary>
    public ExportParameterCategory SelectedCategory
    {
      set
      {
        _selectedCategory = value;
        _parameterReverseMap.Clear();
        resetParameters(_selectedCategory);
        setCheckStatusAgainstParameterMap();
        OnPropertyChanged("ParameterList");
        OnPropertyChanged("ExportHeaderChecked");
        OnPropertyChanged("TagHeaderChecked");
      }
    }


    private List<ExportParameterCategory> _selectedCategories = null;
    /// <summary>
    /// Several categories fill the reverse map together; a parameter offered by more than one gets
    /// each category added to its list, and its check states are then merged across them.
    /// _selectedCategory is left unchanged, and the header getters still read it.
    /// </summary>
    public List<ExportParameterCategory> SelectedCategories
    {
      set
      {
        _selectedCategories = value;
        _parameterReverseMap.Clear();
        foreach (var cat in _selectedCategories)
          resetParameters(cat);
        setCheckStatusAgainstParameterMap();
        OnPropertyChanged("ParameterList");
        OnPropertyChanged("ExportHeaderChecked");
        OnPropertyChanged("TagHeaderChecked");
      }
    }

    private ICollectionView _categoriesView = null;
    private string _searchText = "";
    /// <summary>
    /// Stored in lower case so CategoryFilter can match regardless of case; a null value is
    /// ignored.
    /// </summary>
    public string SearchText
    {
      get { return _searchText; }
      set
      {
        if (value != null)
        {
          _searchText = value.ToLower();
          if (_categoriesView != null)
            _categoriesView.Refresh();
        }
      }
    }

    internal void QuickMatch(string searchText)
    {
      SearchText = searchText;
    }

    /// <summary>
    /// Unlike QuickMatch, which only refilters the current list, this asks the host for the active
    /// file's complete category list and refills _categories with the names that contain the search
    /// text. The collection view then applies the same filter on top.
    /// </summary>
    internal void ThoroughMatch(string searchText)
    {
      SearchText = searchText;
      ExportFile doc = VEOExportUI.HostApp.GetActiveFile();
      _categoriesInDoc.Clear();
      _categoriesInDoc.AddRange(VEOExportUI.HostApp.GetCompleteDocParameterCategoryList(doc));
      _categories.Clear();
      foreach (var docCat in _categoriesInDoc)
        if (docCat.CategoryName.ToLower().Contains(_searchText))
        {
          _categories.Add(docCat);
        }
    }

    private bool CategoryFilter(object item)
    {
      // With an empty search text every category passes, since any string contains the empty
      // string.
      return (item as ExportParameterCategory).CategoryName.ToLower().Contains(_searchText);
    }

    /// <summary>
    /// Built anew on every read from the reverse map's keys, so changes to its order or membership
    /// are lost; only changes made to the ExportParameter objects themselves last.
    /// </summary>
    public ObservableList<ExportParameter> ParameterList
    {
      get
      {
        var retList = new ObservableList<ExportParameter>();
        retList.AddRange(_parameterReverseMap.Keys);
        // Sorted by ParamKey ignoring case, for example "area", "Base", "comments".
        retList.Sort((p1, p2) => { return String.Compare(p1.ParamKey, p2.ParamKey, StringComparison.OrdinalIgnoreCase); });

        // Pull special Revit category up, after sort
        var moveParams = new List<ExportParameter>();
        // The loop stops right after Remove, so at most one parameter from SPECIAL_REVIT_CAT moves
        // to the top and the list is not enumerated after it changes.
        foreach (var par in retList)
        {
          if (ExportParameterCategory.SPECIAL_REVIT_CAT.ParametersInCategory.Contains(par))
          {
            retList.Remove(par);
            moveParams.Add(par);
            break;
          }
        }

        foreach (var par in moveParams)
          retList.Insert(0, par);

        return retList;
      }
    }

    /// <summary>
    /// The listed parameters, each with every selected category that offers it;
    /// updateParameterInMap uses these lists to write one edit into each of those categories.
    /// </summary>
    Dictionary<ExportParameter, List<ExportParameterCategory>> _parameterReverseMap = new Dictionary<ExportParameter, List<ExportParameterCategory>>();
    /// <summary>
    /// The chosen parameters per category. updateParameterInMap stores clones, drops a parameter
    /// once both flags are false and drops a category once its list is empty. Several methods here
    /// replace the whole dictionary, so no reference to it should be held across calls.
    /// </summary>
    Dictionary<ExportParameterCategory, List<ExportParameter>> _parameterMap = new Dictionary<ExportParameterCategory, List<ExportParameter>>();

    public Dictionary<ExportParameterCategory, List<ExportParameter>> ParameterMap
    {
      get { return _parameterMap; }
    }

    /// <summary>
    /// Counts entries regardless of their flags, so a parameter in two categories counts twice.
    /// Example: lists of 3 and 2 give 5.
    /// </summary>
    public static int CountParametersInMap(Dictionary<ExportParameterCategory, List<ExportParameter>> pMap)
    {
      int ct = 0;
      foreach (var pair in pMap)
      {
        ct += pair.Value.Count();
      }
      return ct;
    }

    /// <summary>
    /// This applies the selection in our Exporter UI
    /// Should be deprecated once any needed selection is made against
    /// the stored Export Settings.
    /// </summary>
    private bool _applySelection;
    public bool ApplySelection
    {
      get { return _applySelection; }
      set
      {
        // Only a real change runs the rest. Turning it on loads the map from the selected model
        // stream's stored export settings, falling back to false when there is no stream or no
        // settings; turning it off keeps the current map.
        if (_applySelection != value)
        {
          _applySelection = value;
          if (_applySelection)
          {
            ModelStreamLinkTreeViewItem selectedModelStream = VEOExportUI.ExportTabVM.ModelStreamTreeVM.SelectedModelStream;
            if (selectedModelStream == null)
            {
              _applySelection = false;
            }
            else
            {
              ExportSettings settings = selectedModelStream.GetExportSettingsFromSceneGraphRootNode();
              if (settings == null)
              {
                System.Windows.MessageBox.Show("No previous selection information found.", "VEO Exporter");
                _applySelection = false;
              }
              else
              {
                _parameterMap = settings.DataStreams[0].newParameterMap;
              }
            }
          }

          // Runs in both directions so the checkboxes match whichever map is now in place.
          setCheckStatusAgainstParameterMap();
          OnPropertyChanged("ParameterList");
          OnPropertyChanged("ApplySelection");

          // indicates whether the count of parameters stored is from export settings above
          // or from the UI's parameter map.
          if (SelectedExportStream != null && SelectedExportStream.ModelStreamLink != null
              && SelectedExportStream.ModelStreamLink.IsParametersCountFromExportSettings != _applySelection)
            SelectedExportStream.ModelStreamLink.IsParametersCountFromExportSettings = _applySelection;
        }
      }
    }

    bool _exportHeaderChecked = false;
    public bool ExportHeaderChecked
    {
      get
      {
        bool checkedall = true;
        // True only when one category is selected, parameters are listed and every Export is true;
        // a null, mixed value counts as unchecked.
        if (_selectedCategory == null || _parameterReverseMap.Count == 0)
          checkedall = false;
        else
          foreach (ExportParameter param in _parameterReverseMap.Keys)
          {
            bool? op = param.Export;
            if ((op == false || !op.HasValue))
            {
              checkedall = false;
              break;
            }
          }
        return checkedall;
      }

      set
      {
        _exportHeaderChecked = value;
        // Applies the header value to every listed parameter and writes each one into the map, so
        // unchecking removes parameters whose tag flag is also false.
        foreach (ExportParameter param in ParameterList)
        {
          param.Export = _exportHeaderChecked;
          updateParameterInMap(param);
        }
        OnPropertyChanged("ExportHeaderChecked");
      }
    }

    /// <summary>
    /// Counting is done by ExportUIUtil from an option number; ParametersInMapCount passes 1 and
    /// TagsInMapCount passes 2.
    /// </summary>
    int countInMap(int option)
    {
      return ExportUIUtil.CountInParamMap(option, _parameterMap);
    }

    int countInList(List<ExportParameter> paramList, int option)
    {
      return ExportUIUtil.CountInParamList(option, paramList);
    }

    bool _tagHeaderChecked = false;
    public bool TagHeaderChecked
    {
      get
      {
        bool checkedall = true;
        if (_selectedCategory == null || _parameterReverseMap.Count == 0)
          checkedall = false;
        else
          foreach (ExportParameter param in _parameterReverseMap.Keys)
          {
            bool? op = param.CreateTag;
            if ((op == false || !op.HasValue))
            {
              checkedall = false;
              break;
            }
          }
        return checkedall;
      }

      set
      {
        _tagHeaderChecked = value;
        foreach (ExportParameter param in ParameterList)
        {
          param.CreateTag = _tagHeaderChecked;
          updateParameterInMap(param);
        }
        OnPropertyChanged("TagHeaderChecked");
      }
    }

    internal void ParameterChanged(ExportParameter param, List<ExportParameter> selectedParams)
    {
      // Works out which single flag the user changed by comparing the edited parameter with its
      // stored copy: a different Export wins over a different CreateTag. With no stored copy, a
      // true Export, or else a true CreateTag, counts as the change. The other operation stays
      // null, so it is not spread to the selection.
      bool? exportOp = null;
      bool? tagOp = null;
      ExportParameter existing = null;

      if (_parameterMap.ContainsKey(param.ParamCategory)
        && _parameterMap[param.ParamCategory].Contains(param))
        existing = _parameterMap[param.ParamCategory].Find((p) => { return p.ParamKey == param.ParamKey; });

      if (existing != null)
      {
        if (param.Export != existing.Export)
          exportOp = param.Export;
        else if (param.CreateTag != existing.CreateTag)
          tagOp = param.CreateTag;
      }
      else
      {
        // newly added!
        if (param.Export == true)
          exportOp = true;
        else if (param.CreateTag == true)
          tagOp = true;
      }

      // If control or shift-key was pressed, we will use this single parameter to update all others
      var modparams = new List<ExportParameter>();
      modparams.Add(param);   // ambiguity, but ordering should get us what we need.
      // The change spreads to the other selected rows only when the edited row is among them. Each
      // row takes at most one change, export first, and joins modparams only if its value really
      // differed.
      if (selectedParams.Contains(param))
        foreach (ExportParameter p in selectedParams)
        {
          if (exportOp.HasValue && exportOp != p.Export)
          {
            p.Export = exportOp;
            modparams.Add(p);
            continue;
          }
          if (tagOp.HasValue && tagOp != p.CreateTag)
          {
            p.CreateTag = tagOp;
            modparams.Add(p);
            continue;
          }
        }

      // Uses the map's tag count from before the update below. Example: 19 tags already in the map
      // plus 2 counted in modparams gives 21, above the limit, so the warning shows, once per
      // instance.
      int tagsInList = countInList(modparams, 2);
      if (tagsInList > 0 && tagsInList + countInMap(2) > RECOMMENDED_TAG_LIMIT && !_tagLimitWarned)
      {
        System.Windows.MessageBox.Show("You have chosen to export more than 20 Tags, which will increase export time and impact VEO performance. Consider limiting the number of Parameter Tags before continuing.", "VEO Exporter", MessageBoxButton.OK);
        _tagLimitWarned = true;
      }

      foreach (ExportParameter p in modparams)
      {
        updateParameterInMap(p);
      }

      OnPropertyChanged("ExportHeaderChecked");
      OnPropertyChanged("TagHeaderChecked");
      OnPropertyChanged("ParametersInMapCount");
      OnPropertyChanged("TagsInMapCount");
      OnPropertyChanged("ParameterList");

      // Any manual edit leaves restore mode, and going through the setter also updates the stream
      // link's count flag.
      if (_applySelection)
        ApplySelection = false; // This forces parameter maps to be refreshed in ModelStreamLinks


      if (SelectedExportStream.ModelStreamLink != null)
      {
        if (SelectedExportStream.ModelStreamLink.IsParametersCountFromExportSettings != _applySelection)
          SelectedExportStream.ModelStreamLink.IsParametersCountFromExportSettings = _applySelection;

        // The stream link gets the map's entry count as its count from the UI.
        SelectedExportStream.ModelStreamLink.ParametersCountFromUI = CountParametersInMap(_parameterMap);
      }
    }

    /// <summary>
    /// Does nothing when the alias is unchanged. updateParameterInMap writes a non-empty alias only
    /// into categories where the parameter is already chosen and never copies an empty alias over a
    /// stored one.
    /// </summary>
    internal void UpdateAlias(ExportParameter param, string newAlias)
    {
      if (param.TagAlias == newAlias)
        return;

      param.TagAlias = newAlias;

      updateParameterInMap(param);

      OnPropertyChanged("ParameterList");
    }

    /// <summary>
    /// The parameter must be a key of _parameterReverseMap, or the lookup throws. For each of its
    /// categories the stored copy is updated or removed, or a clone is added; a null flag from a
    /// mixed state leaves that stored flag as it was.
    /// </summary>
    private void updateParameterInMap(ExportParameter param)
    {
      // update the reverse map
      bool? e = param.Export;
      bool? ct = param.CreateTag;
      string al = param.TagAlias;

      foreach (ExportParameterCategory key in _parameterReverseMap[param])
      {
        // bookkeeping
        if (_parameterMap.ContainsKey(key))
        {
          if (_parameterMap[key].Contains(param))
          {
            var exString = _parameterMap[key].Find((p) => { return p.ParamKey == param.ParamKey; });   // pull one with alias if it exists

            // Both flags false removes the copy, and an emptied category is removed too, so the
            // map holds only categories with choices.
            if (e == false && ct == false)
            {
              _parameterMap[key].Remove(exString);
              if (_parameterMap[key].Count() == 0)
                _parameterMap.Remove(key);
              continue;
            }

            if (e.HasValue)
              exString.Export = e;

            if (ct.HasValue)
              exString.CreateTag = ct;

            if (al != "" && al != "<Multiple Value>")
              exString.TagAlias = al;
          }
          else // Not present in map
          {
            if (param.Export == true || param.CreateTag == true)
            {
              // Clones are stored so the map shares no objects with the grid rows, which
              // setCheckStatusAgainstParameterMap overwrites.
              _parameterMap[key].Add(cloneParam(param));
            }
          }
        }
        else
        {
          if (param.Export == true || param.CreateTag == true)
          {
            // add here
            var catGroup = new List<ExportParameter>();
            catGroup.Add(cloneParam(param));
            _parameterMap.Add(key, catGroup);
          }
        }
      }
    }

    public ObservableList<ExportStreamViewItem> ExportStreamList
    {
      get
      {
        _exportStreamList = VEOExportUI.ExportTabVM.ExportStreamVM.ExportStreamList;
        return _exportStreamList;
      }
    }

    public ExportStreamViewItem SelectedExportStream
    {
      get
      {
        // Both getters re-read the static export view model and cache the result in the backing
        // field. resetParameters and ResetCategories read _selectedExportStream directly, so it is
        // current only after SelectedExportStream has been read.
        _selectedExportStream = VEOExportUI.ExportTabVM.ExportStreamVM.SelectedStream;
        return _selectedExportStream;
      }
    }

    private ObservableList<ExportStreamViewItem> _exportStreamList = null;
    private ExportStreamViewItem _selectedExportStream = null;

    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyname)
    {
      if (PropertyChanged != null)
      {
        PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
      }
    }

    // ++ State Management

    internal void ResetCategories()
    {
      // Clears the search and selection and refills the categories for the selected stream's file
      // and _expOpt; with no stream the list stays empty. Reading SelectedExportStream here
      // refreshes _selectedExportStream, which the next line uses.
      SearchText = "";
      _selectedCategory = null;
      _categories.Clear();
      if (SelectedExportStream != null)
      {
        ExportFile doc = _selectedExportStream.StreamFile;
        _categories.AddRange(VEOExportUI.HostApp.GetDocParameterCategoryList(doc, _expOpt));
      }
      _parameterReverseMap.Clear();
      OnPropertyChanged("Categories");
      OnPropertyChanged("ParameterList");
    }

    private void resetParameters(ExportParameterCategory cat)
    {
      // Skips when there is no category or no cached stream. Parameters are added on top of what
      // the reverse map already holds, so callers clear it first.
      if (cat != null && _selectedExportStream != null)
      {
        ExportFile doc = _selectedExportStream.StreamFile;
        var parMap = VEOExportUI.HostApp.GetDocParameterList(doc, cat);
        foreach (var par in parMap)
          addParameterToReverseMap(par);
      }
    }

    private void addParameterToReverseMap(ExportParameter param)
    {
      ExportParameterCategory cat = param.ParamCategory;
      // A parameter equal to one already listed gets this category added to its list instead of a
      // second entry.
      if (_parameterReverseMap.ContainsKey(param))
      {
        _parameterReverseMap[param].Add(cat);
        return;
      }
      var newList = new List<ExportParameterCategory>();
      newList.Add(cat);
      _parameterReverseMap.Add(param, newList);
    }

    private void setCheckStatusAgainstParameterMap()
    {
      // Copies the map's state onto each listed parameter, merging across its categories with op.
      // Example: export true in category A but absent from B gives op(true, false) = null, an
      // indeterminate checkbox; differing aliases show as "<Multiple Value>". A category missing
      // from the map counts as both flags false.
      foreach (var pair in _parameterReverseMap)
      {
        //pair's value is the list of categories
        ExportParameter param = pair.Key;
        bool? exportOp = false, tagOp = false;
        string alias = "";
        List<ExportParameterCategory> cats = pair.Value;
        for (int i = 0; i < cats.Count; i++)
        {
          var cat = cats[i];
          if (_parameterMap.ContainsKey(cat))
          {
            var par = _parameterMap[cat];
            // The first category sets the starting values, and later ones are merged into them.
            if (i == 0)
            {
              if (par.Contains(param))
              {
                ExportParameter foundParamWithSettings = par.Find((p) => { return p.ParamKey == param.ParamKey; });
                exportOp = foundParamWithSettings.Export;
                tagOp = foundParamWithSettings.CreateTag;
                alias = foundParamWithSettings.TagAlias;
              }
              // else nothing to do, # hits zero
            }
            else
            {
              if (par.Contains(param))
              {
                ExportParameter foundParamWithSettings = par.Find((p) => { return p.ParamKey == param.ParamKey; });
                exportOp = op(exportOp, foundParamWithSettings.Export); tagOp = op(tagOp, foundParamWithSettings.CreateTag);
                if (alias != foundParamWithSettings.TagAlias)
                  alias = "<Multiple Value>";
              }
              else
              {
                exportOp = op(exportOp, false); tagOp = op(tagOp, false);
                if (alias != "")
                  alias = "<Multiple Value>";
              }
            }
          }
          else
          {
            exportOp = op(exportOp, false); tagOp = op(tagOp, false);
            if (alias != "")
              alias = "<Multiple Value>";
          }
        }
        param.Export = exportOp;
        param.CreateTag = tagOp;
        param.TagAlias = alias;
      }
    }

    /// <summary>
    /// Three-state merge for checkbox values: equal values pass through, true meeting false gives
    /// null, and a null first value stays null. Examples: op(true, true) = true, op(false, true) =
    /// null, op(null, false) = null.
    /// </summary>
    private bool? op(bool? op1, bool? op2)
    {
      if (op1 != null && op1 == true && op2 != null && op2 == false ||
          op1 == false && op2 == true ||
          op1 == null)
        return null;
      if (op1 == false)
        return op2 == true ? op2 : op1;
      else return op2;
    }

    /// <summary>
    /// When no model stream is selected, the tree is asked to select its default one first; if
    /// refreshing restores nothing, both maps are emptied and the counts are notified.
    /// </summary>
    internal void ResetParameters()
    {
      var temp = VEOExportUI.ExportTabVM.ModelStreamTreeVM;
      ModelStreamLinkTreeViewItem selectedModelStream = temp.SelectedModelStream;

      if (selectedModelStream == null)
      {
        if (temp.SelectDefaultModelStream())
          selectedModelStream = temp.SelectedModelStream;
      }

      if (!RefreshParameters(selectedModelStream))
        ClearParameters();
    }

    /// <summary>
    /// Returns true only when the map was restored from the stream's stored settings. With no
    /// stream, the map is emptied unless the Config option is active; with stored parameters and a
    /// non-Config option, key 3 is chosen and the stored map is used; every other case empties the
    /// map.
    /// </summary>
    internal bool RefreshParameters(ModelStreamLinkTreeViewItem selectedModelStream)
    {
      // We may have two cases to consider: 
      // 1) For a new model stream, we select the first one in the modelstream tree
      // 2) else restore selection or choose None|Default

      if (selectedModelStream == null)
      {
        if (_parameterExportOption != EnumExportParameters.Config)
          _parameterMap.Clear();
        ApplySelection = false;
        ResetCategories();
        return false;
      }

      ExportSettings settings = selectedModelStream.GetExportSettingsFromSceneGraphRootNode();
      if (settings != null && settings.DataStreams[0].newParameterMap.Count > 0
        && _parameterExportOption != EnumExportParameters.Config) // If Config, we want to keep using that more recent selection
      {
        // Choosing key 3 goes through its setter, which also turns ApplySelection on; the stored
        // map is then assigned here.
        CurrentParameterExportOptionKey = 3;
        _parameterMap = settings.DataStreams[0].newParameterMap;

        // Select all the ExportParameters in the map
        _applySelection = true;
        setCheckStatusAgainstParameterMap();
        OnPropertyChanged("ParameterList");
        OnPropertyChanged("ParametersInMapCount");
        OnPropertyChanged("TagsInMapCount");
        OnPropertyChanged("ApplySelection");
        return true;
      }

      // An empty DataStream means stream is new and has never had a parameter list before.
      // or user wants to keep a uniform parameter map in Config File.
      _parameterMap.Clear();
      ApplySelection = false;
      setCheckStatusAgainstParameterMap();
      OnPropertyChanged("ParameterList");
      return false;
    }

    /// <summary>
    /// Keys 0, 2 and 3 only select that option and ignore map. Any other key takes a copy of map,
    /// so later edits leave the caller's dictionary untouched, and ends on key 1.
    /// </summary>
    internal void ResetParametersWithNewParamSettings(Dictionary<ExportParameterCategory, List<ExportParameter>> map, int optionKey)
    {
      if (optionKey == 0)
      {
        CurrentParameterExportOptionKey = 0;
        return;
      }
      else if (optionKey == 2)
      {
        CurrentParameterExportOptionKey = 2;
        return;
      }
      else if (optionKey == 3)
      {
        CurrentParameterExportOptionKey = 3;
        return;
      }

      ApplySelection = false;
      _parameterMap.Clear();
      _parameterMap = CloneParamMap(map);
      setCheckStatusAgainstParameterMap();
      CurrentParameterExportOptionKey = 1;
    }

    /// <summary>
    /// Builds new category keys from their names and new parameter objects with the flags, alias
    /// and category copied, so the copy can be edited apart from the source.
    /// </summary>
    internal Dictionary<ExportParameterCategory, List<ExportParameter>> CloneParamMap(
      Dictionary<ExportParameterCategory, List<ExportParameter>> map)
    {
      var dict = new Dictionary<ExportParameterCategory, List<ExportParameter>>();
      foreach (var pair in map)
      {
        ExportParameterCategory key = new ExportParameterCategory(pair.Key.CategoryName);
        var value = new List<ExportParameter>();
        foreach (var param in pair.Value)
        {
          ExportParameter copyParam = new ExportParameter(param.ParamKey);
          copyParam.Export = param.Export; copyParam.CreateTag = param.CreateTag; copyParam.TagAlias = param.TagAlias;
          copyParam.ParamCategory = param.ParamCategory;
          value.Add(copyParam);
        }
        dict.Add(key, value);
      }
      return dict;
    }

    private ExportParameter cloneParam(ExportParameter param)
    {
      ExportParameter copyParam = new ExportParameter(param.ParamKey);
      copyParam.Export = param.Export; copyParam.CreateTag = param.CreateTag; copyParam.TagAlias = param.TagAlias == "<Multiple Value>" ? "" : param.TagAlias;
      copyParam.ParamCategory = param.ParamCategory;
      return copyParam;
    }

    private VEOExportCustomized _mainWindow = null;
    public VEOExportCustomized MainWindow
    {
      set { _mainWindow = value; }
    }

    public int ParametersInMapCount
    {
      get { return countInMap(1); }
    }

    public int TagsInMapCount
    {
      get { return countInMap(2); }
    }

    /// <summary>
    /// Empties both maps but keeps the category list and the search text.
    /// </summary>
    internal void ClearParameters()
    {
      // clear ui-related members 
      _parameterReverseMap.Clear();
      _parameterMap.Clear();
      OnPropertyChanged("ParametersInMapCount");
      OnPropertyChanged("TagsInMapCount");
      OnPropertyChanged("ParameterList");
    }
  }
}
