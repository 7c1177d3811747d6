/*
 * Captures the assembly that constructs it and answers typed lookups by passing that assembly to
 * ResourceDictionary, while Image and Stream read manifest resources directly, retrying with the
 * prefix prepended when the bare name finds nothing.
 */
using System;
using System.Reflection;
using System.Resources;
using System.IO;
using System.Drawing;

namespace GalreFen.DorvaVo {
	/// <summary>
	/// Reads typed values and embedded resources from the calling assembly.
	/// </summary>
	public class BinaryResource {
		/// <summary>
		/// Assembly to read the binary resource from
		/// </summary>
		private Assembly assembly;
		
		/// <summary>
		/// Prefix used for localization
		/// </summary>
		private string prefix;

		public BinaryResource(string prefix) {
			this.prefix = prefix;
			// GetCallingAssembly returns the assembly whose code called this constructor, so every
			// later lookup reads from that assembly.
			this.assembly = Assembly.GetCallingAssembly();
		}

		public double Double(string key) {
			return ResourceDictionary.DoubleResource(key, this.assembly);
		}

		public float Float(string key) {
			return ResourceDictionary.FloatResource(key, this.assembly);
		}

		public FontStyle FontStyle(string name) {
			int i = ResourceDictionary.IntResource(name, this.assembly);
			// Only the single values 0, 1, 2, 4 and 8 map to a style; a combined value such as 3
			// falls to Regular.
			switch(i) {
				case 0:
					return System.Drawing.FontStyle.Regular;
				case 1:
					return System.Drawing.FontStyle.Bold;
				case 2:
					return System.Drawing.FontStyle.Italic;
				case 4:
					return System.Drawing.FontStyle.Underline;
				case 8:
					return System.Drawing.FontStyle.Strikeout;
				default:
					return System.Drawing.FontStyle.Regular;
			}
		}

		public int Hex(string key) {
			return ResourceDictionary.HexResource(key, this.assembly);
		}

		public Bitmap Image(string name) {
			Stream stream = this.assembly.GetManifestResourceStream(name);
			System.Console.WriteLine("Stream name = " + name);
			if(stream == null) {
				stream = this.assembly.GetManifestResourceStream(this.prefix + name);
				System.Console.WriteLine("Stream name = " + this.prefix + name);
			}
			return new Bitmap(stream);
		}

		public int Int(string key) {
			return ResourceDictionary.IntResource(key, this.assembly);
		}

		public Stream Stream(string name) {
			Stream stream = this.assembly.GetManifestResourceStream(name);
			if(stream == null){
				stream = this.assembly.GetManifestResourceStream(this.prefix + name);
			}
			// This returns null when neither the bare name nor the prefixed name matches a
			// resource, so callers must check for it.
			return stream;
		}

		public string String(string key) {
			return ResourceDictionary.StringResource(key, this.assembly);
		}
	}
}
