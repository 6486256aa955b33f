using UnityEngine;

/// <summary>
/// Helper class which abstracts out platform specific implementations of JSON related functionality
/// </summary>
public class JSONPlatformHelper
{
	// constructor
	public JSONPlatformHelper()
	{
	}

	// JSON stuff
	public static string ToJSON(object obj)
	{
		return Newtonsoft.Json.JsonConvert.SerializeObject(obj);
	}

	// for Unity, which doesn't have a built-in beautifer/formatter
	public static string Beautify(string raw)
	{
		return Newtonsoft.Json.Linq.JToken.Parse(raw).ToString(Newtonsoft.Json.Formatting.Indented);
	}

	/// <summary>
	/// Same as Deserialize. T must match the root: Dictionary&lt;string, object&gt; for an object,
	/// List&lt;object&gt; for an array, or the scalar's own type.
	/// </summary>
	public static T Parse<T>(string jsonString)
	{
		return Deserialize<T>(jsonString);
	}

	// Marshall Json into Object
	public static T Deserialize<T>(string jsonString)
	{
		// Builds a tree of Dictionary<string, object> and List<object>. Scalars keep Json.NET's
		// types, so integers come back as long and decimals as double, and casts must use those
		// types.
		System.Collections.Generic.Stack<object> objectStack = new System.Collections.Generic.Stack<object>();
		object lastObject = null;
		object scalar = null;

		using (var stringReader = new System.IO.StringReader(jsonString))
		{
			using (var jsonReader = new Newtonsoft.Json.JsonTextReader(stringReader))
			{
				// Holds the property name until its value or container arrives. It is cleared
				// after each assignment so the key is not reused.
				string lastKey = null;

				// Valid json will have at least 2 tokens so if we lose
				// this reference somewhere we know something is wrong
				while (jsonReader.Read())
				{
					switch (jsonReader.TokenType)
					{
						case Newtonsoft.Json.JsonToken.StartArray:
							var newList = new System.Collections.Generic.List<object>();

							if (lastObject != null)
							{
								// Exact type checks work because the tree only ever contains these
								// two container types.
								if (lastObject.GetType() == typeof(System.Collections.Generic.List<object>))
								{
									(lastObject as System.Collections.Generic.List<object>).Add(newList);
								}
								else if (lastObject.GetType() == typeof(System.Collections.Generic.Dictionary<string, object>))
								{
									(lastObject as System.Collections.Generic.Dictionary<string, object>)[lastKey] = newList;
									lastKey = null;
								}
							}

							// The new container receives the following tokens until its end token
							// pops it.
							objectStack.Push(newList);
							lastObject = objectStack.Peek();

							break;
						case Newtonsoft.Json.JsonToken.StartObject:
							var newDict = new System.Collections.Generic.Dictionary<string, object>();

							if (lastObject != null)
							{
								if (lastObject.GetType() == typeof(System.Collections.Generic.List<object>))
								{
									(lastObject as System.Collections.Generic.List<object>).Add(newDict);
								}
								else if (lastObject.GetType() == typeof(System.Collections.Generic.Dictionary<string, object>))
								{
									(lastObject as System.Collections.Generic.Dictionary<string, object>)[lastKey] = newDict;
									lastKey = null;
								}
							}

							objectStack.Push(newDict);
							lastObject = objectStack.Peek();

							break;
						case Newtonsoft.Json.JsonToken.EndArray:
							// An end token that does not match the top of the stack stops parsing
							// with an exception.
							if (objectStack.Peek().GetType() != typeof(System.Collections.Generic.List<object>))
							{
								throw new UnityEngine.UnityException("Error Parsing Json: Expected List<object> but got " + objectStack.Peek().GetType());
							}
							else
							{
								objectStack.Pop();
							}

							// After the root closes, the stack is empty and lastObject stays on
							// the root, which is the value returned.
							if (objectStack.Count > 0)
							{
								lastObject = objectStack.Peek();
							}

							break;
						case Newtonsoft.Json.JsonToken.EndObject:
							if (objectStack.Peek().GetType() != typeof(System.Collections.Generic.Dictionary<string, object>))
							{
								throw new UnityEngine.UnityException("Error Parsing Json: Expected Dictionary but got " + objectStack.Peek().GetType());
							}
							else
							{
								objectStack.Pop();
							}

							if (objectStack.Count > 0)
							{
								lastObject = objectStack.Peek();
							}

							break;
						case Newtonsoft.Json.JsonToken.PropertyName:
							lastKey = jsonReader.Value as string;

							break;
						default:
							if (objectStack.Count == 0)
							{
								scalar = jsonReader.Value;
							}
							// Nulls inside arrays are dropped, so a list can be shorter than in
							// the source. Nulls under a key are kept as null entries.
							if ((lastObject != null)
								&& (lastObject.GetType() == typeof(System.Collections.Generic.List<object>))
								&& (jsonReader.TokenType != Newtonsoft.Json.JsonToken.Null))
							{
								(lastObject as System.Collections.Generic.List<object>).Add(jsonReader.Value);
							}
							else if ((lastObject != null) && (lastObject.GetType() == typeof(System.Collections.Generic.Dictionary<string, object>)))
							{
								if ((jsonReader.Value == null) || (jsonReader.TokenType == Newtonsoft.Json.JsonToken.Null))
								{
									(lastObject as System.Collections.Generic.Dictionary<string, object>)[lastKey] = null;
								}
								else
								{
									(lastObject as System.Collections.Generic.Dictionary<string, object>)[lastKey] = jsonReader.Value;
								}

								lastKey = null;
							}

							break;
					}
				}

				// When no array or object was seen, the result is the scalar read at the root.
				if (lastObject == null)
				{
					// Must of been a plain type! Not an object or array. We can ignore the stack check below
					lastObject = scalar;
				}
			}
		}

		// Input that ends with open containers throws instead of returning a partial tree.
		if (objectStack.Count != 0)
		{
			throw new UnityEngine.UnityException("Error Parsing JSON: stack not empty");
		}

		objectStack.Clear();

		// Throws InvalidCastException when T does not match the runtime type of the root.
		return (T)lastObject;
	}

	/// <summary>
	/// returns true if the path points to a valid file
	/// </summary>
	public static bool FileExists(string path)
	{
		return System.IO.File.Exists(path);
	}

	/// <summary>
	/// returns true if the path points to a valid directory
	/// </summary>
	public static bool DirectoryExists(string path)
	{
		return System.IO.Directory.Exists(path);
	}


	public static void DeleteDirectory(string path, bool recursive)
	{
		System.IO.Directory.Delete(path, recursive);
	}

	public static void CreateDirectory(string path)
	{
		System.IO.Directory.CreateDirectory(path);
	}

	public static void DeleteFile(string path)
	{
		System.IO.File.Delete(path);
	}

	public static void CopyFile(string source, string dest, bool overwrite)
	{
		System.IO.File.Copy(source, dest, overwrite);
	}

	// combine path and file
	public static string CombinePath(string dir, string filename)
	{
		return System.IO.Path.Combine(dir, filename);
	}

	// split a string into a string array
	public static string[] SplitString(string theString, string separator)
	{
		// Empty pieces are kept: "a,,b" split on "," gives three entries.
		return theString.Split(new string[] { separator }, System.StringSplitOptions.None);
	}

	// write a json object to a file
	public static void WriteJSONToFile(object theObject, string path)
	{
		string theString = ToJSON(theObject);

		// write to the given path
		System.IO.File.WriteAllText(path, theString);
	}

	// read in a json file and get an object
	public static T GetObjectFromJSON<T>(string path)
	{
		// Read errors such as a missing file propagate to the caller.
		string theString = System.IO.File.ReadAllText(path);

		return Parse<T>(theString);
	}

}
