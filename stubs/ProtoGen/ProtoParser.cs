// Stand-in for the ProtoGen code generator (protobuf-csharp-port 2.4.1): reads the proto2 subset
// that lanravan/proto/*.proto are written in into FileDescriptorProtos.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Google.Protobuf.Reflection;

namespace ProtoGen {
  internal sealed class ProtoParser {
    private static readonly Regex TokenPattern = new Regex(
        @"\s+|//[^\n]*|/\*.*?\*/|(?<t>""(?:[^""\\]|\\.)*""|[A-Za-z_.][\w.]*|-?[\d][\w.+-]*|[{}\[\]=;<>,()-])",
        RegexOptions.Singleline);

    private static readonly Dictionary<string, FieldDescriptorProto.Types.Type> ScalarTypes =
        new Dictionary<string, FieldDescriptorProto.Types.Type> {
          { "double", FieldDescriptorProto.Types.Type.Double }, { "float", FieldDescriptorProto.Types.Type.Float },
          { "int64", FieldDescriptorProto.Types.Type.Int64 }, { "uint64", FieldDescriptorProto.Types.Type.Uint64 },
          { "int32", FieldDescriptorProto.Types.Type.Int32 }, { "fixed64", FieldDescriptorProto.Types.Type.Fixed64 },
          { "fixed32", FieldDescriptorProto.Types.Type.Fixed32 }, { "bool", FieldDescriptorProto.Types.Type.Bool },
          { "string", FieldDescriptorProto.Types.Type.String }, { "bytes", FieldDescriptorProto.Types.Type.Bytes },
          { "uint32", FieldDescriptorProto.Types.Type.Uint32 }, { "sfixed32", FieldDescriptorProto.Types.Type.Sfixed32 },
          { "sfixed64", FieldDescriptorProto.Types.Type.Sfixed64 }, { "sint32", FieldDescriptorProto.Types.Type.Sint32 },
          { "sint64", FieldDescriptorProto.Types.Type.Sint64 },
        };

    private readonly List<string> tokens = new List<string>();
    private readonly string path;
    private int position;

    private ProtoParser(string path, string text) {
      this.path = path;
      foreach (Match match in TokenPattern.Matches(text)) {
        if (match.Groups["t"].Success) tokens.Add(match.Groups["t"].Value);
      }
    }

    public static FileDescriptorProto Parse(string path, string name, string text) {
      ProtoParser parser = new ProtoParser(path, text);
      FileDescriptorProto file = new FileDescriptorProto { Name = name, Syntax = "proto2" };
      while (parser.position < parser.tokens.Count) {
        string keyword = parser.Next();
        switch (keyword) {
          case "syntax": case "option": parser.SkipStatement(); break;
          case "package": file.Package = parser.Next(); parser.Expect(";"); break;
          case "import":
            string dependency = parser.Next();
            if (dependency == "public") dependency = parser.Next();
            file.Dependency.Add(Unquote(dependency));
            parser.Expect(";");
            break;
          case "message": file.MessageType.Add(parser.ParseMessage()); break;
          case "enum": file.EnumType.Add(parser.ParseEnum()); break;
          // protoc accepts top-level service and extend declarations; here they stop the parse
          // with a FormatException.
          default: throw parser.Error("unexpected '" + keyword + "'");
        }
      }
      return file;
    }

    private DescriptorProto ParseMessage() {
      DescriptorProto message = new DescriptorProto { Name = Next() };
      Expect("{");
      while (Peek() != "}") {
        string word = Next();
        switch (word) {
          case "message": message.NestedType.Add(ParseMessage()); break;
          case "enum": message.EnumType.Add(ParseEnum()); break;
          case "option": case "reserved": case "extensions": SkipStatement(); break;
          case ";": break;
          case "optional": case "required": case "repeated": message.Field.Add(ParseField(word)); break;
          // A oneof or extend block inside a message is valid proto2 for protoc but ends up in
          // this error here.
          default: throw Error("expected a field label, got '" + word + "'");
        }
      }
      Expect("}");
      return message;
    }

    private FieldDescriptorProto ParseField(string label) {
      FieldDescriptorProto field = new FieldDescriptorProto {
        Label = label == "optional" ? FieldDescriptorProto.Types.Label.Optional
            : label == "required" ? FieldDescriptorProto.Types.Label.Required : FieldDescriptorProto.Types.Label.Repeated,
      };
      string type = Next();
      FieldDescriptorProto.Types.Type scalar;
      if (ScalarTypes.TryGetValue(type, out scalar)) {
        field.Type = scalar;
      } else {
        field.TypeName = type;   // resolved to a message or an enum once every file is read
      }
      field.Name = Next();
      Expect("=");
      field.Number = int.Parse(Next());
      if (Peek() == "[") {
        Next();
        while (true) {
          string option = Next();
          Expect("=");
          string value = Next();
          if (value == "-") value = "-" + Next();
          // Field options other than default and packed, such as deprecated, are read and dropped;
          // protoc keeps them in the field's FieldOptions.
          if (option == "default") field.DefaultValue = Unquote(value);
          else if (option == "packed") field.Options = new FieldOptions { Packed = value == "true" };
          if (Next() == "]") break;
        }
      }
      Expect(";");
      return field;
    }

    private EnumDescriptorProto ParseEnum() {
      EnumDescriptorProto enumType = new EnumDescriptorProto { Name = Next() };
      Expect("{");
      while (Peek() != "}") {
        string name = Next();
        if (name == "option" || name == "reserved") { SkipStatement(); continue; }
        if (name == ";") continue;
        Expect("=");
        string number = Next();
        if (number == "-") number = "-" + Next();
        enumType.Value.Add(new EnumValueDescriptorProto { Name = name, Number = int.Parse(number) });
        // Enum value options are skipped here, whereas protoc records them in EnumValueOptions.
        if (Peek() == "[") { while (Next() != "]") { } }
        Expect(";");
      }
      Expect("}");
      return enumType;
    }

    private static string Unquote(string token) {
      return token.StartsWith("\"") ? Regex.Unescape(token.Substring(1, token.Length - 2)) : token;
    }

    private string Peek() {
      if (position >= tokens.Count) throw Error("unexpected end of file");
      return tokens[position];
    }

    private string Next() {
      string token = Peek();
      position++;
      return token;
    }

    private void Expect(string token) {
      string actual = Next();
      if (actual != token) throw Error("expected '" + token + "', got '" + actual + "'");
    }

    private void SkipStatement() {
      while (Next() != ";") { }
    }

    private Exception Error(string message) {
      return new FormatException(path + ": " + message + " (token " + position + ")");
    }
  }
}
