// Stand-in for the external .dat-file library that RobotCalcPST imports (its document tree,
// parser and serializer), which can't be had here. It keeps the node tree and writes it as
// indented text, one node a line; Parser reads that text back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ABB.Robotics.MotionParams.DatFile
{
	public class Node
	{
		public readonly string Name;
		public readonly List<Node> Nodes = new List<Node>();
		protected Node(string name) { Name = name; }
		public void Add(Node node) { Nodes.Add(node); }
		internal virtual string Line { get { return GetType().Name.Replace("Node", string.Empty).ToUpperInvariant() + " " + Name; } }
	}

	public class SegmentNode : Node { public SegmentNode(string name) : base(name) { } }

	public class AttributeNode : Node { public AttributeNode(string name) : base(name) { } }

	public class TypeNode : Node
	{
		public PropertyList Action, Partition;
		public TypeNode(string name) : base(name) { }
	}

	public class InstanceNode : Node
	{
		public readonly string Value;
		public InstanceNode(string id, string value) : base(id) { Value = value; }
		internal override string Line { get { return "INSTANCE " + Name + " " + Value; } }
	}

	public class PropertyList
	{
		public readonly string Keyword;
		public string Part;
		public readonly List<string> Items = new List<string>();
		public PropertyList(string keyword) { Keyword = keyword; }
		internal string Line(string role) { return role + " " + Keyword + (Part == null ? "" : ":" + Part) + " " + string.Join(" ", Items); }
	}

	public class Document
	{
		public readonly string Text;
		public readonly List<SegmentNode> Segments = new List<SegmentNode>();
		public Document(string text) { Text = text; }
		public int Count { get { return Segments.Count; } }
		public void Clear() { Segments.Clear(); }
		public void Add(SegmentNode segment) { Segments.Add(segment); }
	}

	public class FileWriter : IDisposable
	{
		internal readonly StreamWriter Writer;
		public FileWriter(FileStream stream) { Writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true); }
		public void Dispose() { Writer.Dispose(); }
	}

	public class DocumentSerializer : IDisposable
	{
		private readonly Document _document;
		public DocumentSerializer(Document document) { _document = document; }

		public void Serialize(FileWriter writer)
		{
			foreach (SegmentNode segment in _document.Segments)
				Write(writer.Writer, segment, 0);
			writer.Writer.Flush();
		}

		private static void Write(StreamWriter w, Node node, int depth)
		{
			string tabs = new string('\t', depth);
			w.WriteLine(tabs + node.Line);
			TypeNode type = node as TypeNode;
			if (type != null && type.Action != null) w.WriteLine(tabs + "\t" + type.Action.Line("ACTION"));
			if (type != null && type.Partition != null) w.WriteLine(tabs + "\t" + type.Partition.Line("PARTITION"));
			foreach (Node child in node.Nodes)
				Write(w, child, depth + 1);
		}

		public void Dispose() { }
	}

	public class Parser : IDisposable
	{
		private readonly string _path;
		private StreamReader _reader;
		public Parser(string path) { _path = path; _reader = new StreamReader(path); }

		public Document Parse()
		{
			Document doc = new Document(_path);
			List<Node> open = new List<Node>();
			string line;
			for (int n = 1; (line = _reader.ReadLine()) != null; n++)
			{
				if (line.Trim().Length == 0) continue;
				int depth = line.Length - line.TrimStart('\t').Length;
				string[] p = line.Trim().Split(new[] { ' ' }, 3);
				if (depth > open.Count || (depth == 0) != (p[0] == "SEGMENT") || p.Length < 2)
					throw new FormatException("Line " + n + ": " + line);
				Node parent = depth > 0 ? open[depth - 1] : null;
				Node node;
				switch (p[0])
				{
					case "SEGMENT": doc.Add((SegmentNode)(node = new SegmentNode(p[1]))); break;
					case "TYPE": node = new TypeNode(p[1]); break;
					case "ATTRIBUTE": node = new AttributeNode(p[1]); break;
					case "INSTANCE": node = new InstanceNode(p[1], p.Length > 2 ? p[2] : string.Empty); break;
					case "ACTION":
					case "PARTITION":
						string[] k = p[1].Split(':');
						PropertyList list = new PropertyList(k[0]) { Part = k.Length > 1 ? k[1] : null };
						if (p.Length > 2) list.Items.AddRange(p[2].Split(' '));
						if (!(parent is TypeNode)) throw new FormatException("Line " + n + ": " + line);
						if (p[0] == "ACTION") ((TypeNode)parent).Action = list; else ((TypeNode)parent).Partition = list;
						continue;
					default: throw new FormatException("Line " + n + ": " + line);
				}
				if (parent != null) parent.Add(node);
				open.RemoveRange(depth, open.Count - depth);
				open.Add(node);
			}
			return doc;
		}

		public void Dispose()
		{
			if (_reader != null) _reader.Dispose();
			_reader = null;
		}
	}
}
