/*
 * Wraps an arbitrary value held in a single dynamic field so it can be read as a JSON scalar, a
 * string-keyed dictionary or a list, and turned to or from JSON text. Values enter through the
 * constructor, FromObject, the implicit conversions from scalars, or FromJsonString, which parses
 * with System.Text.Json. They leave through typed getters that fall back to GetObjectForType, and
 * through GetJsonString, which passes the value through GetNativeObject first. The string and int
 * indexers build a Dictionary or List on the first write when the value is null. Most operations
 * cast the held value and swallow any exception, returning false, zero, -1 or null instead.
 */
using System;
using System.Collections.Generic;
using Microsoft.CSharp.RuntimeBinder;
using System.Text.Json;
using Text=System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Collections;
using System.Linq;

namespace Autodesk.ADPDesktopSDK
{
    public partial class JsonValue: IEnumerable
	{
		/// <summary>
		/// Leaves the held value null, so IsNull is true and the first indexed write decides
		/// whether it becomes a list or a dictionary.
		/// </summary>
		public JsonValue()
		{

        }
        /// <summary>
        /// The only state; being dynamic lets Add index it with a string key at runtime whatever
        /// its static type.
        /// </summary>
        private dynamic mObject = null;
        public JsonValue(object o)
        {mObject = o;}
        /// <summary>
        /// Wraps the given object as is; a null argument gives a JsonValue whose IsNull is true.
        /// </summary>
        public static JsonValue FromObject(object o)
        { return new JsonValue(o); }
        /// <summary>
        /// These conversions let scalars be assigned straight into indexers or variables typed
        /// JsonValue, boxing the value first.
        /// </summary>
        public static implicit operator JsonValue(bool v) { return FromObject((Object)v); }
        public static implicit operator JsonValue(int v) { return FromObject((Object)v); }
        public static implicit operator JsonValue(string v) { return FromObject(((Object)v)); }
        public static implicit operator JsonValue(Int64 v) { return FromObject((Object)v); }
        public static implicit operator JsonValue(double v) { return FromObject((Object)v); }
        /// <summary>
        /// A stored value of another type, or null, fails the cast inside GetObjectForType and
        /// comes back as false.
        /// </summary>
        public Boolean GetBool() { return GetObjectForType<Boolean>(mObject); }
        public static implicit operator Boolean(JsonValue value) 
        { 
            // A null reference converts to false rather than throwing; the conversions to int,
            // long and double likewise give 0, and the one to string gives null.
            if (value == null)
            {
                return false;
            }
            return value.GetBool(); 
        }
        public int GetInt() 
        {
            // Numeric values may be held as int, Int64 or double, so each is unboxed by its exact
            // type before converting; unboxing a boxed Int64 straight to int would fail.
            if (mObject == null) return 0;
            if (mObject is int)
                return (int) mObject;
            if (mObject is Int64)
                return (int)(Int64)mObject;
            // The double cast truncates toward zero: a stored 3.9 gives 3 and -3.9 gives -3.
            if (mObject is double)
                return (int)(double)mObject;
            // Anything else is not parsed: a stored string "5" fails the cast, and since int is
            // not generic, GetGenericTypeDefinition throws inside GetObjectForType, so 0 comes
            // back.
            return GetObjectForType<int>(mObject); 
        }
        public static implicit operator int(JsonValue value) 
        { 
            if (value == null)
            {
                return 0;
            }
            return value.GetInt(); 
        }
        /// <summary>
        /// Only a stored string comes back; a number fails the cast, and GetObjectForType then
        /// returns null, the default for string.
        /// </summary>
        public string GetString() { return GetObjectForType<string>(mObject); }
        public static implicit operator string(JsonValue value) 
        { 
            if (value == null)
            {
                return null;
            }
            return value.GetString(); 
        }
        public Int64 GetLong() 
        {
            // Same order of checks as GetInt: a stored int is widened and a stored double is
            // truncated, so 2.5 gives 2.
            if (mObject == null) return 0;
            if (mObject is Int64)
                return (Int64)mObject;
            if (mObject is int)
                return (int)mObject;
            if (mObject is double)
                return (Int64)(double) mObject;
            return GetObjectForType<Int64>(mObject);
        }
        public static implicit operator Int64(JsonValue value) 
        { 
            if (value == null)
            {
                return 0;
            }
            return value.GetLong(); 
        }
        public double GetDouble() 
        {
            if (mObject == null) return 0;
            if (mObject is double)
                return (double)mObject;
            if (mObject is Int64)
                return (Int64)mObject;
            if (mObject is int)
                return (int)mObject;

            return GetObjectForType<double>(mObject);
        }
        public static implicit operator double(JsonValue value) 
        { 
            if (value == null)
            {return 0;}
            return value.GetDouble();
        }
        /// <summary>
        /// Returns the held object itself, so changes made to a returned list or dictionary show up
        /// in this JsonValue.
        /// </summary>
        public Object GetObject()
        { return mObject; }
        public string GetJsonString()
        {
            // The held value is first passed through GetNativeObject with recursion on, then
            // serialized as object, so its runtime type drives the output.
            return System.Text.Json.JsonSerializer.Serialize<object>(GetNativeObject(mObject, true));
        }
        /// <summary>
        /// The JSON text returned here is what Equals compares and GetHashCode hashes.
        /// </summary>
        public override String ToString()
        {return GetJsonString();}

		/// <summary>
		/// Determines if type is this type
		/// </summary>
		/// <remarks>
		/// This is used so that we don't have call reflection when we first check if the type is JsonValue type
		/// when we are doing recursive descent to see if they need to be converted to native objects.
		/// This avoids calling reflection when we know the object is a native type.
		/// </remarks>
		/// <returns><c>true</c>, if is json value was typed, <c>false</c> otherwise.</returns>
		/// <param name="type">Type.</param>
		static bool TypeIsJsonValue(System.Type type)
        {
            if (type == null)
            {
                return false;
            }
            // Exact type match only; a subclass of JsonValue does not count.
            return type.Equals(typeof(JsonValue));
		}
		/// <summary>
		/// Determines if the object is a json value
		/// </summary>
		/// <remarks>
		/// This is here primarily to be called by <see cref="ConvertFromGenericCollection"/></remarks>
		/// returns true if obj is JsonValue false otherwise.

		static bool ObjectIsJsonValue(Object obj)
		{
            if (obj == null)
            {
                return false;
            }
            return TypeIsJsonValue(obj.GetType());
		}

        /// <summary>
        /// Determines if the type is a list.
        /// </summary>
        /// <returns><c>true</c>, if type is a list, <c>false</c> otherwise.</returns>
        /// <param name="type">Type.</param>
        static bool TypeIsList(System.Type type)
		{
            if (type == null)
            {
                return false;
            }
            // Every array counts as a list, whatever its element type.
            if (type.IsArray)
            {
                return true;
            }
            // Because generic type definitions are compared, only List<T> itself matches here;
            // other generic IList implementations do not.
            if ( type.IsGenericType && type.GetGenericTypeDefinition().IsAssignableFrom( typeof(System.Collections.Generic.List<>) ) ) 
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance is list the specified o.
        /// </summary>
        /// <returns><c>true</c> if this instance is list; otherwise, < 
        /// c>false</c>.</returns>
        /// <param name="o">O.</param>
        static bool IsList(Object o)
		{
            if (o == null)
            {
                return false;
            }
            // Arrays are accepted before the IList check; any other IList value must still be a
            // List<T> to count.
            if (o.GetType().IsArray)
                return true;
            if (o is System.Collections.IList)
            {
                return TypeIsList(o.GetType());
            }

            return false;
        }

        /// <summary> 
        /// Determines whether this instance is list the specified o.
        /// </summary>
        /// <returns><c>true</c> if this instance is list; otherwise, < 
        /// c>false</c>.</returns>
        /// <param name="o">O.</param>
        public Boolean IsList()
        {
            return IsList(mObject);
        }

        /// <summary>
        /// Determines if the type is a dictionary.
        /// </summary>
        /// <returns><c>true</c>, if type is a dictionary, <c>false</c> otherwise.</returns>
        /// <param name="type">Type.</param>
        static Boolean TypeIsDictionary(System.Type type)
        {
            if (type == null)
            {
                return false;
            }
            // Only Dictionary<TKey,TValue> matches here, so other IDictionary implementations are
            // not treated as dictionaries.
            if (type.IsGenericType && type.GetGenericTypeDefinition().IsAssignableFrom( typeof(System.Collections.Generic.Dictionary<,>))) 
            {
                return true;
            }
            return false;
        }

        static bool IsDictionary(Object o)
		{
            if (o == null)
            {
                return false;
            }
            // The value must both implement the non-generic IDictionary and be a Dictionary<,>;
            // ContainsKey, and through it GetKeyValue and Remove, rely on this test.
            if (o is System.Collections.IDictionary)
            {
                return TypeIsDictionary(o.GetType());
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance is dictionary.
        /// </summary>
        /// <returns><c>true</c> if this instance is dictionary; otherwise, <c>false</c>.</returns>
        public bool IsDictionary()
        {
            return IsDictionary(mObject);
		}
        /// <summary>
        /// Determines if the type needs to be converted from type JsonValue or type list/dictionary which 
        /// includes containing a JsonValue or list/dictionary containing a JsonValue.
        /// </summary>
        /// <returns><c>true</c>, if type needs conversion, <c>false</c> otherwise.</returns>
        /// <param name="type">Type.</param>
        static bool TypeNeedsConversion(System.Type type)
        {
            if (type == null)
            {
                return false;
            }
            // A declared type of object counts as needing conversion, in addition to JsonValue,
            // List<T>, arrays and Dictionary<,>.
            if (type.Equals(typeof(Object)))
            {return true;}
            return TypeIsJsonValue(type) || TypeIsDictionary(type) || TypeIsList(type);
        }

        /// <summary>
        /// Determines if the object needs to be converted from type JsonValue or type list/dictionary which 
        /// includes containing a JsonValue or list/dictionary containing a JsonValue.
        /// </summary>
        /// <returns><c>true</c>, if object needs conversion, <c>false</c> otherwise.</returns>
        /// <param name="obj">Object.</param>
        static bool ObjectNeedsConversion(Object obj)
        {
            // Works on the runtime value, so scalars such as numbers and strings never need
            // conversion.
            return ObjectIsJsonValue(obj) || IsDictionary(obj) || IsList(obj);
        }

        /// <summary>
        /// Copies a list or dictionary into a plain List&lt;object&gt; or
        /// Dictionary&lt;string,object&gt;, passing each element that is a JsonValue, list or
        /// dictionary through GetNativeObject. The copy is returned only if some element went
        /// through that step. For example, a List&lt;object&gt; holding 1 and a JsonValue yields a
        /// new list of 1 and the processed value, while a list of 1 and "a" is returned unchanged.
        /// </summary>
        static Object ConvertFromGenericCollection<T>(Object collectionObject, Boolean bRecursive)
		{
            if (!IsList(collectionObject) && !IsDictionary(collectionObject))
                return collectionObject;

			bool isList = IsList(collectionObject);
			Object nativeList = isList?new System.Collections.Generic.List<Object>():null;
			Object nativeDictionary = isList?null:new System.Collections.Generic.Dictionary<String, Object>();
			// These casts sit outside the try block, so a collection whose element or value type
			// does not match T, or whose keys are not strings, throws to the caller.
			System.Collections.Generic.IList<T> genericList= isList?(System.Collections.Generic.IList<T>)collectionObject:null;
			System.Collections.Generic.IDictionary<String, T> genericDictionary= isList?null:(System.Collections.Generic.IDictionary<String, T>)collectionObject;

			// Keys are copied into a list so the loop can walk them by index and read each value
			// by key.
			System.Collections.Generic.List<String> keys= isList?null:new System.Collections.Generic.List<String>(genericDictionary.Keys);
			int totalCount = isList?genericList.Count:keys.Count;
            Boolean bDidConversion = false;
			try
			{
            
				for (int i = 0; i < totalCount; i++)
                {
                
					Object val = isList?genericList[i]:genericDictionary[keys[i]];
					if (ObjectNeedsConversion(val))
                    {
						val = GetNativeObject(val, bRecursive);
                        bDidConversion = true;
					}
					if (isList)
						((System.Collections.IList)nativeList).Add (val);
					else
						((System.Collections.IDictionary)nativeDictionary) [keys[i]] = val;
				}
			}
			catch(System.Exception)
			{
				//we do not need to convert this.
			}
            // An untouched collection is handed back as is, so no copy is returned when nothing
            // was converted.
            if (bDidConversion)
            {
			if (isList)
				return nativeList;
			return nativeDictionary;
            }
            return collectionObject;
		}

        /// <summary>
        /// Only another JsonValue passes the type check; it is then wrapped by FromObject and
        /// compared by JSON text, so the test is by content rather than by reference.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null || this.GetType() != obj.GetType())
            {
                return false;
            }

            var inData = JsonValue.FromObject(obj);

            return (this.ToString().Equals(inData.ToString()));

        }



        public override int GetHashCode()
        {
            // Hashes the JSON text, so each call costs a full serialization of the held value.
            return this.ToString().GetHashCode();

        }
        public Boolean ContainsKey(string key)
        {

            // Returns false for a null key or when the held value is not a Dictionary<,>, so the
            // cast below is reached only for a Dictionary<,>.
            if (this == null || key == null || !this.IsDictionary())
                return false;

            return 
                ((System.Collections.Generic.IDictionary<String, Object>)mObject).ContainsKey(key);
        }
        public Object GetKeyValue(string key)
        {
            // A missing key gives null, the same as a key whose stored value is null; ContainsKey
            // tells the two apart.
            if (!ContainsKey(key))
                return null;

            return 
                ((System.Collections.Generic.IDictionary<String, Object>)mObject)[key];
        }

        /// <summary>
        /// Returns false when this is not a dictionary or the key is absent; otherwise returns the
        /// dictionary's own Remove result.
        /// </summary>
        public Boolean Remove(string key)
        {
            if (!ContainsKey(key))
                return false;
            return
                ((System.Collections.Generic.IDictionary<String, Object>)mObject).Remove(key);
        }

        /// <summary>
        /// Gets the keys in the dictionary if this is a dictionary. Returns null if not a dictionary.
        /// </summary>
        /// <value>The keys.</value>
        public System.Collections.Generic.ICollection<String> Keys
        {
            get {
				try
				{
                    // A held value that is not an IDictionary<string, object>, including null,
                    // makes this line throw, and the getter yields null.
                    return ((System.Collections.Generic.IDictionary<String, Object>)mObject).Keys;
				}
				catch(System.Exception)
				{
				}
				return null;
            }
        }

        public Boolean IsNull
        {

            get
            {
                // Only a null held value makes this true; a JsonValue built by the parameterless
                // constructor or from null reports IsNull.
                if (this == null || mObject == null) 
                { 
                    return true;
                }
                return false;
            }
        }
        public int Count
        {
            get
            {
                if (this.IsNull) 
                {return 0;}
                // Tries a dictionary first, then a list; a scalar such as a string or a number
                // fails both casts and counts as 0.
                try
                {
                    return ((IDictionary<String, Object>)mObject).Count;
                }
                catch(System.Exception)
                {
                    
                }
                try
                {
                    return ((IList<Object>)mObject).Count;
                }
                catch (System.Exception)
                {
                }
				return 0;
			}
        }
        public Object GetObjectAtIndex(int iIndex)
        {
            try
            {
                // A value that is not a list, or an index out of range, is swallowed and gives
                // null.
                return ((System.Collections.Generic.IList<Object>)mObject)[iIndex];
			}
			catch(System.Exception)
			{
				
			}
            return null;
        }
        public dynamic this[int iIndex]
        {
            get
            {
                return GetObjectAtIndex(iIndex);
			}
			// On a null value the setter first creates a List<object>. An index outside 0..Count-1
			// appends instead of throwing, so setting index 5 on a two-item list adds a third item
			// at index 2.
			set
            {
                if (mObject == null)
                {
                    mObject = new System.Collections.Generic.List<Object>();
				}

                try
                {
                    IList<Object> l = ((System.Collections.Generic.IList<Object>)mObject);
					if (iIndex < 0 || iIndex >= l.Count)
                    {
						// Arrays are fixed size, so an array is copied into a List<object> and
						// stored back before the append.
						if (l.GetType()
							.IsArray)
						{
							l = new System.Collections.Generic.List<Object>(l);
							this.mObject = l;
						}
						l.Add(value);
					}
					else
                    {
						l[iIndex]=value;
					}
                }
				catch(System.Exception)
				{
					
                }
			}
        }
        
        /// <summary>
        /// A null value is first turned into a Dictionary&lt;string, object&gt;. The assignment
        /// then uses dynamic indexing, so an existing key is overwritten, while a held list, which
        /// has no string indexer, throws and the method returns false.
        /// </summary>
        public Boolean Add(string key, object value)
        {
			if (this == null)
			{
				return false;
			}

			if (mObject == null)
            {
                mObject = new Dictionary<String, Object>();
			}
			try
			{
				mObject[key] = value;
				return true;
			}
			catch(System.Exception)
			{
				
			}
			return false;
        }
        public dynamic this[string key]
        {
            get
            {
                return GetKeyValue(key);
			}
			set
            {
                // The setter discards the result of Add, so a failed write leaves no trace.
                Add(key, value);
			}
        }

        /// <summary>
        /// Tries a plain cast first. On InvalidCastException it wraps the value when T is
        /// JsonValue, and copies an object[] into a new array or List&lt;T&gt; when T is one of
        /// those, wrapping each element when the element type is JsonValue. Every other failure,
        /// including a non-generic T on which GetGenericTypeDefinition throws, ends in default(T).
        /// </summary>
        public static T GetObjectForType<T>(Object obj) 
        {
            try
            {
				// Unboxing null to a value type throws NullReferenceException, which the outer
				// catch turns into default(T), so GetBool on a null value returns false.
				return (T) obj;
			
			}
			catch(System.InvalidCastException)
			{
				try
				{
					if (obj == null)
						return default(T);
					Type type = typeof(T);
					if (type.Equals (typeof(JsonValue))) 
					{
						// Convert.ChangeType returns the new JsonValue unchanged because it
						// already has the target type.
						return (T)System.Convert.ChangeType(FromObject (obj), typeof(T));
					}
                    if (type.IsArray || type.GetGenericTypeDefinition()== typeof(System.Collections.Generic.List<>))
                    {
						// Only an object[] source works; any other collection fails this cast, and
						// the call falls through to default(T).
						Object[] nativeCollection = (Object[])obj;
						Type collectionType = type.IsArray ? type.GetElementType () : type.GetGenericArguments () [0];
						System.Array collectionArray = System.Array.CreateInstance(collectionType, nativeCollection.Length);
						if (collectionType.Equals (typeof(JsonValue))) 
						{
							int iArrayIndex = 0;
							foreach (Object o in nativeCollection) 
							{
								collectionArray.SetValue (FromObject (o), iArrayIndex);
								iArrayIndex++;
							}
						} 
						else
							Array.Copy (nativeCollection, collectionArray, nativeCollection.Length);
                        if (type.IsArray)
                        {
							return (T)System.Convert.ChangeType (collectionArray, type);
                        }
						// For List<T> the filled array is passed as a single constructor argument,
						// so the list is built from that collection with the same elements.
						return (T)Activator.CreateInstance (type, collectionArray); 
					}
				}
				catch(System.Exception)
				{
					
				}
			}
			catch(System.Exception)
			{
			}
			return default(T);
        }

        /// <summary>
        /// Gets the object for the give keyvalue in the dictionary of parent JsonValue
        /// </summary>
        /// <returns>The object.</returns>
        /// <param name="key">Key.</param>
        /// <param name="bCreateIfNotExists">If set to <c>true</c> b create if not exists.</param>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        public T GetObject<T>(string key, Boolean bCreateIfNotExists = true)  where T : new()
        {
			// When the key is missing and creation is allowed, a new T is stored and returned; for
			// a reference type T that same instance lives on in the dictionary, so later changes
			// to it are seen here.
			if (bCreateIfNotExists && !ContainsKey (key)) 
			{
				T obj = new T ();
				this [key] = obj;
				return obj;
			}
            // An existing key's value goes through GetObjectForType, so a value that cannot be
            // cast or converted gives default(T).
            return GetObjectForType<T>(this[key]);
        }
        public T GetObjectForKey<T>(string key)
        {
			
			return GetObjectForType<T>(this[key]);
        }
        public static JsonValue FromJsonString (string json)
		{
            // Null or empty text gives null, as does text that fails to parse, which is logged
            // through Trace before returning.
            if (string.IsNullOrEmpty(json))
            {
                return null;
            }
			try
			{
                var options = new System.Text.Json.JsonSerializerOptions();
                options.Converters.Add(new BasicTypesConverter());
                // The object produced by deserializing with BasicTypesConverter added is wrapped
                // as is.
                return FromObject(System.Text.Json.JsonSerializer.Deserialize<object>(json, options));
            }
            catch(System.Exception e)
			{
                System.Diagnostics.Trace.TraceError("Invalid json: {0}\nError: {1}", json, e.Message);
			}
			return null;
		}
		/// <summary>
		/// Always returns JsonValue even if inJsonValue is null.
		/// </summary>
		/// <returns>The clone.</returns>
		/// <param name="inJsonValue">In json value.</param>
		public static JsonValue Clone (JsonValue inJsonValue = null)
		{
            // A null input yields an empty JsonValue instead of null.
            if (inJsonValue == null)
                return new JsonValue();
			// Copies by a round trip through JSON text, so the clone is built from freshly parsed
			// data; it is null if the text does not parse back.
			return JsonValue.FromJsonString (inJsonValue.GetJsonString ());
		}
		public IEnumerator GetEnumerator ()
        {
			try
			{
				// A dictionary enumerates as KeyValuePair<string, object> entries and a list as
				// its elements; a scalar or null fails both casts and gives a null enumerator.
				return ((System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string,object>>)(System.Collections.Generic.IDictionary<string,object>)mObject).GetEnumerator ();
			}
			catch(System.Exception)
			{
				
			}
			try
			{
                return ((System.Collections.Generic.IEnumerable<Object>)(System.Collections.Generic.IList<Object>)mObject).GetEnumerator ();
			}
			catch(System.Exception)
			{
				
			}
			return null;
		}
        
        public Boolean ContainsValue(Object value)
        {
            try
            {
                // Only a concrete Dictionary<string, object> is searched; any other value gives
                // false.
                return ((Dictionary<String, Object>)mObject).ContainsValue(value);
            }
            catch (System.Exception)
            {

            }
            return false;

        }
        public int IndexOf (object item)
        {
            try
            {
                // The list's own IndexOf does the matching; a value that is not a list gives -1,
                // which makes Contains false.
                return ((IList<Object>)mObject).IndexOf(item);
            }
            catch (System.Exception)
            {

            }
            return -1;
        }

        public Boolean Contains(object item)
        {
            return (IndexOf(item) > -1);
        }

        /// <summary>
        /// Out-of-range indexes and values that are not lists are ignored, with no exception.
        /// </summary>
        public void RemoveAt(int index)
        {
            try
            {
                ((IList<Object>)mObject).RemoveAt(index);
            }
            catch (System.Exception)
            {

            }
        }
    }


}
