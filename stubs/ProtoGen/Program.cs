// Stand-in for the ProtoGen code generator (protobuf-csharp-port 2.4.1). Run by lanravan's build:
//   ProtoGen <holder folder> <proto folder> <output folder>
// It reads the FileDescriptorProtos embedded (base64) in the holders and the .proto files of the
// imported schemas that have no holder, and writes the message classes in the shape of lanravan's
// Message.cs, plus a holder (X_pb) for each .proto file. A type declared in a .proto file under the
// full name of an embedded type is merged into it. The hand-written Message class gets only its
// nested Types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Google.Protobuf;
using Google.Protobuf.Reflection;

namespace ProtoGen {
  internal sealed class SchemaFile {
    public FileDescriptorProto Proto;
    public string Holder;          // the X_pb class
    public bool Embedded;          // the holder is hand-written in lanravan/src
  }

  internal static class Program {
    internal const string Namespace = "lanravan";
    internal static readonly Dictionary<string, string> CSharpNames = new Dictionary<string, string>();   // .pkg.Type -> C# name
    internal static readonly Dictionary<string, bool> IsEnum = new Dictionary<string, bool>();
    internal static readonly Dictionary<string, EnumDescriptorProto> Enums = new Dictionary<string, EnumDescriptorProto>();
    internal static readonly Dictionary<string, List<string>> PropertyNames = new Dictionary<string, List<string>>();

    private static int Main(string[] args) {
      if (args.Length != 3) {
        Console.Error.WriteLine("usage: ProtoGen <holder folder> <proto folder> <output folder>");
        return 2;
      }
      List<SchemaFile> files = new List<SchemaFile>();
      foreach (string path in Directory.GetFiles(args[0], "*.cs").OrderBy(p => p, StringComparer.Ordinal)) {
        string text = File.ReadAllText(path);
        Match data = Regex.Match(text, @"FromBase64String\((.*?)\);", RegexOptions.Singleline);
        if (!data.Success) continue;
        string base64 = string.Concat(Regex.Matches(data.Groups[1].Value, "\"([^\"]*)\"").Select(m => m.Groups[1].Value));
        files.Add(new SchemaFile {
          Proto = FileDescriptorProto.Parser.ParseFrom(Convert.FromBase64String(base64)),
          Holder = Regex.Match(text, @"public static (?:partial )?class (\w+)").Groups[1].Value,
          Embedded = true,
        });
        foreach (Match table in Regex.Matches(text,
            @"FieldAccessorTable<global::([\w.]+), global::[\w.]+\.Builder>\(\s*\w+,\s*new string\[\] \{(.*?)\}", RegexOptions.Singleline)) {
          PropertyNames[table.Groups[1].Value] = Regex.Matches(table.Groups[2].Value, "\"(\\w+)\"").Select(m => m.Groups[1].Value).ToList();
        }
      }
      Dictionary<string, object> embeddedTypes = new Dictionary<string, object>();
      foreach (SchemaFile file in files) {
        foreach (DescriptorProto message in file.Proto.MessageType) Index(embeddedTypes, "." + file.Proto.Package + ".", message);
        foreach (EnumDescriptorProto enumType in file.Proto.EnumType) embeddedTypes["." + file.Proto.Package + "." + enumType.Name] = enumType;
      }
      if (Directory.Exists(args[1])) {
        foreach (string path in Directory.GetFiles(args[1], "*.proto").OrderBy(p => p, StringComparer.Ordinal)) {
          FileDescriptorProto proto = ProtoParser.Parse(path, Path.GetFileName(path), File.ReadAllText(path));
          MergeIntoEmbedded(proto, embeddedTypes);
          files.Add(new SchemaFile { Proto = proto, Holder = Regex.Replace(Path.GetFileNameWithoutExtension(path), @"\W", "_") + "_pb" });
        }
      }
      foreach (SchemaFile file in files) {
        string prefix = "." + file.Proto.Package + ".";
        foreach (DescriptorProto message in file.Proto.MessageType) Register(prefix, "global::" + Namespace + ".", message);
        foreach (EnumDescriptorProto enumType in file.Proto.EnumType) RegisterEnum(prefix + enumType.Name, "global::" + Namespace + "." + enumType.Name, enumType);
      }
      List<string> unresolved = new List<string>();
      foreach (SchemaFile file in files) {
        foreach (DescriptorProto message in file.Proto.MessageType) Resolve("." + file.Proto.Package, message, unresolved);
      }
      if (unresolved.Count > 0) {
        foreach (string problem in unresolved.Distinct()) Console.Error.WriteLine("ProtoGen: error: unknown type " + problem);
        return 1;
      }
      Directory.CreateDirectory(args[2]);
      foreach (string stale in Directory.GetFiles(args[2], "*.g.cs")) File.Delete(stale);
      foreach (SchemaFile file in files) {
        File.WriteAllText(Path.Combine(args[2], file.Holder + ".g.cs"), new CodeWriter().WriteFile(file));
      }
      return 0;
    }

    private static void Index(Dictionary<string, object> types, string prefix, DescriptorProto message) {
      types[prefix + message.Name] = message;
      foreach (DescriptorProto nested in message.NestedType) Index(types, prefix + message.Name + ".", nested);
      foreach (EnumDescriptorProto enumType in message.EnumType) types[prefix + message.Name + "." + enumType.Name] = enumType;
    }

    /// <summary>Moves what a .proto file declares under an embedded type's name into that type.</summary>
    private static void MergeIntoEmbedded(FileDescriptorProto proto, Dictionary<string, object> embeddedTypes) {
      string prefix = "." + proto.Package + ".";
      foreach (DescriptorProto message in proto.MessageType.ToList()) {
        object existing;
        if (embeddedTypes.TryGetValue(prefix + message.Name, out existing)) {
          MergeMessage((DescriptorProto) existing, message, prefix + message.Name + ".", embeddedTypes);
          proto.MessageType.Remove(message);
        }
      }
      foreach (EnumDescriptorProto enumType in proto.EnumType.ToList()) {
        object existing;
        if (embeddedTypes.TryGetValue(prefix + enumType.Name, out existing)) {
          ((EnumDescriptorProto) existing).Value.Add(enumType.Value);
          proto.EnumType.Remove(enumType);
        }
      }
    }

    private static void MergeMessage(DescriptorProto target, DescriptorProto addition, string prefix, Dictionary<string, object> embeddedTypes) {
      target.Field.Add(addition.Field);
      foreach (DescriptorProto nested in addition.NestedType) {
        object existing;
        if (embeddedTypes.TryGetValue(prefix + nested.Name, out existing)) MergeMessage((DescriptorProto) existing, nested, prefix + nested.Name + ".", embeddedTypes);
        else target.NestedType.Add(nested);
      }
      foreach (EnumDescriptorProto enumType in addition.EnumType) {
        object existing;
        if (embeddedTypes.TryGetValue(prefix + enumType.Name, out existing)) ((EnumDescriptorProto) existing).Value.Add(enumType.Value);
        else target.EnumType.Add(enumType);
      }
    }

    private static void Register(string prefix, string csharpPrefix, DescriptorProto message) {
      string fullName = prefix + message.Name;
      string csharpName = csharpPrefix + message.Name;
      CSharpNames[fullName] = csharpName;
      IsEnum[fullName] = false;
      foreach (DescriptorProto nested in message.NestedType) Register(fullName + ".", csharpName + ".Types.", nested);
      foreach (EnumDescriptorProto enumType in message.EnumType) RegisterEnum(fullName + "." + enumType.Name, csharpName + ".Types." + enumType.Name, enumType);
    }

    private static void RegisterEnum(string fullName, string csharpName, EnumDescriptorProto enumType) {
      CSharpNames[fullName] = csharpName;
      IsEnum[fullName] = true;
      Enums[fullName] = enumType;
    }

    /// <summary>Names written in a .proto file are looked up from the innermost scope out, then by their last part.</summary>
    private static void Resolve(string scope, DescriptorProto message, List<string> unresolved) {
      string messageScope = scope + "." + message.Name;
      foreach (FieldDescriptorProto field in message.Field) {
        if (!field.HasTypeName) continue;
        string found = null;
        if (field.TypeName.StartsWith(".")) {
          if (IsEnum.ContainsKey(field.TypeName)) found = field.TypeName;
        } else {
          for (string s = messageScope; s.Length > 0 && found == null; s = s.Substring(0, Math.Max(0, s.LastIndexOf('.')))) {
            if (IsEnum.ContainsKey(s + "." + field.TypeName)) found = s + "." + field.TypeName;
          }
          // Revit-independent note: protoc also searches from the innermost scope outward, but it
          // has no fallback to a type that matches only by its last part, so a name it cannot
          // place that way is an error there.
          if (found == null) {
            List<string> matches = IsEnum.Keys.Where(k => k.EndsWith("." + field.TypeName)).ToList();
            if (matches.Count == 1) found = matches[0];
          }
        }
        if (found == null) {
          unresolved.Add(field.TypeName + " (field " + messageScope.Substring(1) + "." + field.Name + ")");
          continue;
        }
        field.TypeName = found;
        field.Type = IsEnum[found] ? FieldDescriptorProto.Types.Type.Enum : FieldDescriptorProto.Types.Type.Message;
      }
      foreach (DescriptorProto nested in message.NestedType) Resolve(messageScope, nested, unresolved);
    }
  }
}
