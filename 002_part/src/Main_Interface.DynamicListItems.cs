/*
 * Edits and displays entries of a dynamic list whose entries may be Vector2 values or arrays of
 * varied element types. The Vector2 setters and the reorder method each write into
 * creadyn_items_arr at creadyn_current_changing_item_num, so that index must be set before they
 * are called. Each then passes the whole array and that index to creadyn_onChange_function when
 * one is assigned. Arrays of unknown type are handled by reading the runtime type name and
 * branching to typed code built on coerceArray, which the swap and both string conversions share.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

public partial class Main_Interface : MonoBehaviour
{
	public virtual void creadyn_changeVectorItemX(object new_num)
	{
		// Vector2 is a struct, so the entry is unboxed into a local copy, changed, and stored
		// back; editing the copy alone would leave the array untouched. new_num must unbox to a
		// float.
		Vector2 vectorItem = (Vector2)creadyn_items_arr[creadyn_current_changing_item_num];
		vectorItem.x = RuntimeServices.UnboxSingle(new_num);
		creadyn_items_arr[creadyn_current_changing_item_num] = vectorItem;
		// The callback is skipped when none is assigned; otherwise it runs after the write, so it
		// sees the updated array and the index just changed.
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
		{
			creadyn_onChange_function.Call(new object[] { creadyn_items_arr, creadyn_current_changing_item_num });
		}
	}

	public virtual void creadyn_changeVectorItemY(object new_num)
	{
		// Same copy, change and store-back order as creadyn_changeVectorItemX, here for the y
		// component.
		Vector2 vectorItem = (Vector2)creadyn_items_arr[creadyn_current_changing_item_num];
		vectorItem.y = RuntimeServices.UnboxSingle(new_num);
		creadyn_items_arr[creadyn_current_changing_item_num] = vectorItem;
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
		{
			creadyn_onChange_function.Call(new object[] { creadyn_items_arr, creadyn_current_changing_item_num });
		}
	}

	/// <summary>
	/// The item being changed is itself an array: its element 0 swaps with element pickedIndex, and new_arr
	/// is never read.
	/// </summary>
	public virtual void creadyn_changeListItem(object new_arr, int pickedIndex)
	{
		// The swap reads creadyn_current_changing_item, not the entry in creadyn_items_arr, and
		// its result replaces that entry; for example pickedIndex 3 moves element 3 to the front
		// and the former first element to slot 3.
		creadyn_items_arr[creadyn_current_changing_item_num] = changePlaceOfUnknownTypeArrayItem(creadyn_current_changing_item, 0, pickedIndex);
		// Each reorder is logged as (0, pickedIndex, item index) packed into a Vector3, so indices are
		// stored as floats.
		creadyn_items_replaces_arr.Add(new Vector3(0, pickedIndex, creadyn_current_changing_item_num));
		// The callback fires only after both the swap and the log entry, so it sees the reordered
		// array.
		if (!RuntimeServices.EqualityOperator(creadyn_onChange_function, null))
		{
			creadyn_onChange_function.Call(new object[] { creadyn_items_arr, creadyn_current_changing_item_num });
		}
	}

	private static T[] coerceArray<T>(object itm)
	{
		// When itm already is a T[] it is returned as the same object, so callers act on the
		// caller's own array. Otherwise Boo's RuntimeServices.Coerce converts it, and the final
		// cast throws InvalidCastException if the result is still not a T[].
		object value = itm;
		if (!(itm is T[]))
		{
			value = RuntimeServices.Coerce(value, typeof(T[]));
		}
		return (T[])value;
	}

	/// <summary>
	/// Swaps in place on the coerced array and returns it; index1 equal to index2 leaves it unchanged,
	/// and an index outside the bounds throws IndexOutOfRangeException.
	/// </summary>
	private static T[] swapArrayItems<T>(object itm, int index1, int index2)
	{
		// Because coerceArray can hand back the very array passed in, the swap changes the
		// caller's array as well as the returned one. Example: {"a","b","c"} with indices 0 and 2
		// becomes {"c","b","a"}.
		T[] arr = coerceArray<T>(itm);
		T temp = arr[index1];
		arr[index1] = arr[index2];
		arr[index2] = temp;
		return arr;
	}

	public virtual object changePlaceOfUnknownTypeArrayItem(object itm, int index1, int index2)
	{
		// The element type is chosen from the runtime type name. Strings and Unity types are
		// matched by exact name, while the numeric branches match only a prefix. A type with no
		// branch is returned as given, with nothing swapped.
		string typeName = UnityRuntimeServices.GetTypeOf(itm).ToString();
		if (typeName == "System.String[]")
		{
			itm = swapArrayItems<string>(itm, index1, index2);
		}
		else if (typeName.StartsWith("System.Int"))
		{
			itm = swapArrayItems<int>(itm, index1, index2);
		}
		else if (typeName.StartsWith("System.UInt"))
		{
			itm = swapArrayItems<uint>(itm, index1, index2);
		}
		else if (typeName.StartsWith("System.Single"))
		{
			itm = swapArrayItems<float>(itm, index1, index2);
		}
		else if (typeName.StartsWith("System.Double"))
		{
			itm = swapArrayItems<double>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Color[]")
		{
			itm = swapArrayItems<Color>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Texture2D[]")
		{
			itm = swapArrayItems<Texture2D>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.GameObject[]")
		{
			itm = swapArrayItems<GameObject>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.TextAlignment[]")
		{
			itm = swapArrayItems<TextAlignment>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.TextAnchor[]")
		{
			itm = swapArrayItems<TextAnchor>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Collider[]")
		{
			itm = swapArrayItems<Collider>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Component[]")
		{
			itm = swapArrayItems<Component>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Texture[]")
		{
			itm = swapArrayItems<Texture>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Object[]")
		{
			// UnityEngine.Object[] is handled as object[]; array covariance lets the is-check in
			// coerceArray pass without any conversion.
			itm = swapArrayItems<object>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Vector2[]")
		{
			itm = swapArrayItems<Vector2>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Vector3[]")
		{
			itm = swapArrayItems<Vector3>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Vector4[]")
		{
			itm = swapArrayItems<Vector4>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Quaternion[]")
		{
			itm = swapArrayItems<Quaternion>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Transform[]")
		{
			itm = swapArrayItems<Transform>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Material[]")
		{
			itm = swapArrayItems<Material>(itm, index1, index2);
		}
		else if (typeName == "UnityEngine.Shader[]")
		{
			itm = swapArrayItems<Shader>(itm, index1, index2);
		}
		return itm;
	}

	public virtual string[] convertUnknownTypeArrayToStringArray(object itm)
	{
		// Builds one display string per element, using the count from getUnknownTypeArrayLength.
		// The type name is read once, but the branch is chosen again and the array coerced again
		// on every pass of the loop.
		string typeName = UnityRuntimeServices.GetTypeOf(itm).ToString();
		int length = getUnknownTypeArrayLength(itm);
		// text is set only inside a matching branch, so for a type with no branch every entry of
		// the result is the empty string.
		string text = string.Empty;
		string[] result = new string[length];
		for (int i = 0; i < length; i++)
		{
			if (typeName == "System.String[]")
			{
				text = coerceArray<string>(itm)[i];
			}
			else if (typeName.StartsWith("System.Int"))
			{
				text = coerceArray<int>(itm)[i].ToString();
			}
			else if (typeName.StartsWith("System.UInt"))
			{
				text = coerceArray<uint>(itm)[i].ToString();
			}
			else if (typeName.StartsWith("System.Single"))
			{
				text = coerceArray<float>(itm)[i].ToString();
			}
			else if (typeName.StartsWith("System.Double"))
			{
				text = coerceArray<double>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Color[]")
			{
				text = coerceArray<Color>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Texture2D[]")
			{
				// Texture2D, GameObject, Texture, Material and Shader elements show their name,
				// while Collider, Component, Object and the value types use ToString.
				text = coerceArray<Texture2D>(itm)[i].name;
			}
			else if (typeName == "UnityEngine.GameObject[]")
			{
				text = coerceArray<GameObject>(itm)[i].name;
			}
			else if (typeName == "UnityEngine.TextAlignment[]")
			{
				text = coerceArray<TextAlignment>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.TextAnchor[]")
			{
				text = coerceArray<TextAnchor>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Collider[]")
			{
				text = coerceArray<Collider>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Component[]")
			{
				text = coerceArray<Component>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Texture[]")
			{
				text = coerceArray<Texture>(itm)[i].name;
			}
			else if (typeName == "UnityEngine.Object[]")
			{
				text = coerceArray<object>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Vector2[]")
			{
				text = coerceArray<Vector2>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Vector3[]")
			{
				text = coerceArray<Vector3>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Vector4[]")
			{
				text = coerceArray<Vector4>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Quaternion[]")
			{
				text = coerceArray<Quaternion>(itm)[i].ToString();
			}
			else if (typeName == "UnityEngine.Transform[]")
			{
				// Transforms show world position and rotation rather than a name, joined as
				// "Pos:", the position, " Rot:", then the rotation.
				Transform trans = coerceArray<Transform>(itm)[i];
				text = "Pos:" + trans.position + " Rot:" + trans.rotation;
			}
			else if (typeName == "UnityEngine.Material[]")
			{
				text = coerceArray<Material>(itm)[i].name;
			}
			else if (typeName == "UnityEngine.Shader[]")
			{
				text = coerceArray<Shader>(itm)[i].name;
			}
			result[i] = text;
		}
		return result;
	}

	/// <summary>
	/// Same formatting as convertUnknownTypeArrayToStringArray for a single element; index must unbox
	/// to an Int32.
	/// </summary>
	public virtual string getUnknownTypeArrayItemAsString(object itm, object index)
	{
		// Any exception inside the branches, such as an index outside the array or a null element
		// whose name is read, is swallowed. Since the assignment to text is the last step of each
		// branch, a failure leaves text as the empty string.
		string typeName = UnityRuntimeServices.GetTypeOf(itm).ToString();
		string text = string.Empty;
		try
		{
			if (typeName == "System.String[]")
			{
				text = coerceArray<string>(itm)[RuntimeServices.UnboxInt32(index)];
			}
			else if (typeName.StartsWith("System.Int"))
			{
				text = coerceArray<int>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName.StartsWith("System.UInt"))
			{
				text = coerceArray<uint>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName.StartsWith("System.Single"))
			{
				text = coerceArray<float>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName.StartsWith("System.Double"))
			{
				text = coerceArray<double>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Color[]")
			{
				text = coerceArray<Color>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Texture2D[]")
			{
				text = coerceArray<Texture2D>(itm)[RuntimeServices.UnboxInt32(index)].name;
			}
			else if (typeName == "UnityEngine.GameObject[]")
			{
				text = coerceArray<GameObject>(itm)[RuntimeServices.UnboxInt32(index)].name;
			}
			else if (typeName == "UnityEngine.TextAlignment[]")
			{
				text = coerceArray<TextAlignment>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.TextAnchor[]")
			{
				text = coerceArray<TextAnchor>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Collider[]")
			{
				text = coerceArray<Collider>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Component[]")
			{
				text = coerceArray<Component>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Texture[]")
			{
				text = coerceArray<Texture>(itm)[RuntimeServices.UnboxInt32(index)].name;
			}
			else if (typeName == "UnityEngine.Object[]")
			{
				text = coerceArray<object>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Vector2[]")
			{
				text = coerceArray<Vector2>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Vector3[]")
			{
				text = coerceArray<Vector3>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Vector4[]")
			{
				text = coerceArray<Vector4>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Quaternion[]")
			{
				text = coerceArray<Quaternion>(itm)[RuntimeServices.UnboxInt32(index)].ToString();
			}
			else if (typeName == "UnityEngine.Transform[]")
			{
				Transform[] transforms = coerceArray<Transform>(itm);
				// The index is unboxed twice, once for position and once for rotation, and both
				// reads address the same element.
				text = "Pos:" + transforms[RuntimeServices.UnboxInt32(index)].position + " Rot:" + transforms[RuntimeServices.UnboxInt32(index)].rotation;
			}
			else if (typeName == "UnityEngine.Material[]")
			{
				text = coerceArray<Material>(itm)[RuntimeServices.UnboxInt32(index)].name;
			}
			else if (typeName == "UnityEngine.Shader[]")
			{
				text = coerceArray<Shader>(itm)[RuntimeServices.UnboxInt32(index)].name;
			}
		}
		catch (System.Exception)
		{
		}
		// An unmatched type also ends here with the empty string, as does any caught failure.
		return text;
	}
}
