/***********************************************************************

 ДИНАМИЧЕСКИЕ ПАНЕЛЬКИ

***********************************************************************/

using UnityEngine;
using System.Collections;

public partial class Main_Interface : MonoBehaviour // Динамическая панелька свойств.
{
	public virtual int getUnknownTypeArrayLength(object itm)
	{
		// The runtime type name picks the branch, so an array is only recognised when its element
		// type name matches one listed here exactly. The Int, UInt, Single and Double checks match
		// by prefix, so for example both Int32[] and Int16[] take the int branch.
		string cur_type = UnityScript.Lang.UnityRuntimeServices.GetTypeOf(itm).ToString();
		// -1 is what the caller gets back when no branch sets a length.
		int arrayLength = -1;
		if (cur_type == "System.String[]")
		{	string[] typedArr = (itm as string[]); 											         arrayLength = typedArr.Length;}
		   else if (cur_type.StartsWith("System.Int"))
		{	int[] typedArr = coerceArray<int>(itm); 											                 arrayLength = typedArr.Length;}
		   else if(cur_type.StartsWith("System.UInt"))
		{	uint[] typedArr = coerceArray<uint>(itm); 											             arrayLength = typedArr.Length;}
		   else if(cur_type.StartsWith("System.Single"))
		{	float[] typedArr = coerceArray<float>(itm); 											             arrayLength = typedArr.Length;}
		   else if(cur_type.StartsWith("System.Double"))
		{	double[] typedArr = coerceArray<double>(itm); 											         arrayLength = typedArr.Length;}
		   else if (cur_type == "UnityEngine.Color[]")
		{	Color[] typedArr = (itm as Color[]);  												     arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Texture2D[]")
		{	Texture2D[] typedArr = (itm as Texture2D[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.GameObject[]")
		{	GameObject[] typedArr = (itm as GameObject[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.TextAlignment[]")
		{	TextAlignment[] typedArr = (itm as TextAlignment[]);  										 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.TextAnchor[]")
		{	TextAnchor[] typedArr = (itm as TextAnchor[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Collider[]")
		{	Collider[] typedArr = (itm as Collider[]);  												 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Component[]")
		{	Component[] typedArr = (itm as Component[]);  										         arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Texture[]")
		{	Texture[] typedArr = (itm as Texture[]);  											        arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Object[]")
		{	Object[] typedArr = (itm as Object[]);  											        arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Vector2[]")
		{	Vector2[] typedArr = (itm as Vector2[]);  											        arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Vector3[]")
		{	Vector3[] typedArr = (itm as Vector3[]);  											        arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Vector4[]")
		{	Vector4[] typedArr = (itm as Vector4[]);  											        arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Quaternion[]")
		{	Quaternion[] typedArr = (itm as Quaternion[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Transform[]")
		{	Transform[] typedArr = (itm as Transform[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Material[]")
		{	Material[] typedArr = (itm as Material[]);  											 arrayLength = typedArr.Length;}
		   else if(cur_type == "UnityEngine.Shader[]")
		{	Shader[] typedArr = (itm as Shader[]);  											         arrayLength = typedArr.Length;}
		else
		{
			// Anything that is not a UnityScript Array gives null from the cast, and reading
			// length then throws; the catch swallows that and the result stays -1.
			try{arrayLength = (itm as UnityScript.Lang.Array).length;}
			catch(System.Exception){/* Произошла странность - в джаваскриптах может быть и массив без знаков[]- типа Array идет с массивом не совпадает.*/} 
		}
		// Example: a string[] of three items returns 3, and an unlisted type such as bool[]
		// returns -1.
		return arrayLength;
	}
	
	// Запускается на последней стадии динамической панельки - т.е. когда уже сохранены все значения и изменены свойства
	public virtual void dynlist_setShaderProperty(ArrayList arr, int item_index)
	{
		// The three lists are parallel, so item_index indexes the same entry in values, labels and shader
		// property names.
		string changing_property = creadyn_item_shader_prop_names_arr[item_index] as string;
		// A cleared slot is replaced in the list by the marker string "type-nullTexture", the same
		// marker settingBoxMaterialProperties stores for a material with no texture. The
		// material's texture is removed at the same time.
		if (arr[item_index] == null)
		{	arr[item_index] = "type-nullTexture";
			creadyn_currentChangingMaterial.SetTexture(changing_property, null);
		}
		else
		{	string arr_type = UnityScript.Lang.UnityRuntimeServices.GetTypeOf(arr[item_index]).ToString();
		      // Dispatch is by runtime type name. A string value, such as the null-texture marker,
		      // matches no branch, so the material is left unchanged.
		      if(arr_type == "UnityEngine.Color")			{creadyn_currentChangingMaterial.SetColor(changing_property,(Color)(arr[item_index]));}
		else if(arr_type == "UnityEngine.Texture2D"
		||  arr_type == "UnityEngine.Texture")				{creadyn_currentChangingMaterial.SetTexture(changing_property,(Texture)arr[item_index]);}
		else if(arr_type == "System.Single"
			||  arr_type == "System.Boolean")				{creadyn_currentChangingMaterial.SetFloat(changing_property,System.Convert.ToSingle(arr[item_index]));}
		else if(arr_type.StartsWith("System.Int"))			{creadyn_currentChangingMaterial.SetInt(changing_property,System.Convert.ToInt32(arr[item_index]));}
		else if(arr_type.Contains("UnityEngine.Vector"))	
			{	 if(changing_property == ">Texture offset")	{creadyn_currentChangingMaterial.SetTextureOffset(creadyn_item_shader_prop_names_arr[item_index-1] as string,(Vector2)arr[item_index]);}
			else if(changing_property == ">Texture scale")	{creadyn_currentChangingMaterial.SetTextureScale(creadyn_item_shader_prop_names_arr[item_index-2] as string,(Vector2)arr[item_index]);}
			else											{creadyn_currentChangingMaterial.SetVector(changing_property,(Vector4)arr[item_index]);}
			}
		}
	}
	
	
	/// <summary>
	/// Rebuilds the three parallel lists (values, display names, shader property names) by parsing
	/// the text of the material's shader from Resources/shaders. It then switches the dynamic panel
	/// into live-edit mode, where every change goes back to the material through
	/// dynlist_setShaderProperty.
	/// </summary>
	public virtual void settingBoxMaterialProperties(Material mtl, Texture2D[] choosable_textures, Boo.Lang.ICallable dyn_choose_texture_btn_function)
	{
		creadyn_scrollPosition = Vector2.zero;
		creadyn_choosable_textures = choosable_textures;
		
		
		Shader shd = mtl.shader;
		creadyn_items_arr = new ArrayList();
		creadyn_item_names_arr = new ArrayList();
		creadyn_item_shader_prop_names_arr = new ArrayList();
		string shader_name = shd.name;
		try{
			// Shader sources must be stored as text assets; compiled shaders cannot be read back
			// for their property block.
			Object[] SubFiles = Resources.LoadAll( "shaders", typeof(TextAsset) );
			if(SubFiles.Length<1){Debug.Log("ОШИБКА dynlist(settingBox) material shader. Нет ни одного шейдера! Убедитесь что в папке Resources/shaders лежат шейдеры в формате txt.");}
			for(int i = 0; i < SubFiles.Length; i++)
			{	string file_text =  (SubFiles[i] as TextAsset).text; // Текст шейдера
				// Takes the text between the first `Shader "` and the next quote as the shader
				// name. Only the file whose name equals the material's shader name is parsed.
				int sp_start_pos = file_text.IndexOf("Shader \"") + "Shader \"".Length;
				int sp_length = file_text.IndexOf("\"",sp_start_pos+1)-sp_start_pos;
				if(file_text.Substring(sp_start_pos,sp_length) == shader_name)
				{
					// Only the text from "Properties" up to "SubShader" is scanned, one line at a
					// time. Lines without "=" (braces, blank lines) are skipped.
					sp_start_pos = file_text.IndexOf("Properties");
					string shad_properties = file_text.Substring(sp_start_pos,file_text.IndexOf("SubShader")-sp_start_pos);
					string[] prop_lines = shad_properties.Split("\n"[0]);
					for(int line_i=0;line_i<prop_lines.Length;line_i++ )
					{	string prop_line = prop_lines[line_i];
						if(prop_line.Contains("="))
						{	
							int spos;
							//1. Получить свойство
							spos = 0;
							// Strips leading spaces and tabs so the property identifier starts at
							// position 0.
							for(;(prop_line.Substring(spos,1) == " "
							||prop_line.Substring(spos,1) == "\t");spos++){}
							prop_line = prop_line.Substring(spos);
							// Example: `_Glossiness ("Smoothness", Range(0,1)) = 0.5` gives
							// "_Glossiness " here, which is trimmed to "_Glossiness" below.
							string shader_prop = prop_line.Substring(0, prop_line.IndexOf("("));
							// Если The "[MaterialToggle]" propery attribute is specifically for use on a float property, results in an on/off toggle in the inspector with the 0.0 and 1.0 float inspector box replaced with a check box.
							bool aslib_MaterialToggle = false;
							// The toggle attribute prefix is removed so the bare name can be used
							// with Material.GetFloat. The flag makes the value show as a bool
							// instead of a float.
							if(shader_prop.StartsWith("[MaterialToggle]"))
							{
								shader_prop = shader_prop.Substring("[MaterialToggle]".Length);
								aslib_MaterialToggle = true;
							}

							//2. Получить название
							int quotePos = prop_line.IndexOf("\"");
							// Display name is the text between the first pair of quotes, e.g.
							// "Smoothness".
							string textDefinition = prop_line.Substring(quotePos+1,prop_line.IndexOf("\"",quotePos+1)-quotePos-1);
							//3. Получить настройку
							int prop_pos = prop_line.IndexOf(",");
							// Type text runs from the first comma to the next ")". For the Range
							// example above this is " Range(0,1", without the closing bracket. For
							// `_Color ("Color", Color) = (1,1,1,1)` it is " Color".
							string settingDefinition = prop_line.Substring(prop_pos+1, prop_line.IndexOf(")",prop_pos+1)-prop_pos-1);
							
							
							// Скорректировать свойство - убрать пробелы
							shader_prop = shader_prop.Trim(" "[0]);
							shader_prop = shader_prop.Trim("\t"[0]);
							
							//Добавить свойство в массив
							creadyn_item_shader_prop_names_arr.Add(shader_prop);
							// Проверить на отклонения в свойстве, если все ок - выполняется действие в зависимости от типа свойства
							if(settingDefinition.Contains("Range"))
							{	int range_from_spos = settingDefinition.IndexOf("(");
								// Range must be tested before Float and Int, because its text
								// holds its own bounds.
								int range_to_spos = settingDefinition.IndexOf(",", range_from_spos+1);

								// Invariant culture makes "0.5" parse the same on systems whose
								// decimal separator is a comma.
								float range_from = float.Parse(settingDefinition.Substring(range_from_spos+1,range_to_spos-range_from_spos-1), System.Globalization.CultureInfo.InvariantCulture);
								float range_to = float.Parse(settingDefinition.Substring(range_to_spos+1), System.Globalization.CultureInfo.InvariantCulture);
								// The bounds travel inside the display name. For the example, the
								// name becomes "Smoothness^0^1".
								textDefinition += "^"+range_from+"^"+range_to;
								creadyn_items_arr.Add(mtl.GetFloat(shader_prop));
							}
							else if(settingDefinition.Contains("Color"))
							{
								creadyn_items_arr.Add(mtl.GetColor(shader_prop));
							}
							else if(settingDefinition.Contains("Float"))
							{	if (aslib_MaterialToggle)
								{
									bool t_load_bool_val = false;
									// Only an exact 1 counts as on; any other stored value loads
									// as false.
									if(mtl.GetFloat(shader_prop) == 1){ t_load_bool_val = true;}
									creadyn_items_arr.Add(t_load_bool_val);
								}//aslib_MaterialToggle
								else 
								{
									creadyn_items_arr.Add(mtl.GetFloat(shader_prop));
								}//not aslib_MaterialToggle
							}
							else if(settingDefinition.Contains("Int"))
							{
								creadyn_items_arr.Add(mtl.GetInt(shader_prop));
							}
							else if(settingDefinition.Contains("Vector"))
							{
								creadyn_items_arr.Add(mtl.GetVector(shader_prop));
							}
							else if(settingDefinition.Contains("2D"))
							{	Texture prop_texture = mtl.GetTexture(shader_prop);
								// The marker string stands in for a missing texture, because the
								// panel needs a non-null value in the slot.
								if(prop_texture == null){creadyn_items_arr.Add("type-nullTexture");}
								else{creadyn_items_arr.Add(prop_texture);}
								// Each texture yields three consecutive entries: texture, offset,
								// scale. Their names are the display name, ">Texture offset" and
								// ">Texture scale", and their shader names are the real property
								// followed by the two pseudo-names. dynlist_setShaderProperty
								// relies on this order, reaching back 1 or 2 slots. Example:
								// _MainTex at index 4 puts offset at 5 and scale at 6.
								Vector2 toffset = mtl.GetTextureOffset(shader_prop);
								Vector2 tscale = mtl.GetTextureScale(shader_prop);
								creadyn_item_names_arr.Add(textDefinition);
								creadyn_items_arr.Add(toffset);
								creadyn_items_arr.Add(tscale);
								creadyn_item_names_arr.Add(">Texture offset");
								// The scale's display name is added by the shared Add below, not
								// here.
								textDefinition = ">Texture scale";
								creadyn_item_shader_prop_names_arr.Add(">Texture offset");
								creadyn_item_shader_prop_names_arr.Add(">Texture scale");
							}
							else
							{	creadyn_item_shader_prop_names_arr.RemoveAt(creadyn_item_shader_prop_names_arr.Count-1);
								continue;
							}
							creadyn_item_names_arr.Add(textDefinition);
						}//if(prop_line.Contains("="))
					}//for(int line_i=0;line_i<prop_lines.Length;line_i++ )
				}
			}//for(int i = 0; i < SubFiles.Length; i++)
		}//try{
		catch(System.Exception anException){
			// Any parse failure stops the scan but is only logged. The panel is still opened below
			// with whatever entries were collected.
			Debug.Log("ОШИБКА dynlist(settingBoxMaterialProperties) material shader. Убедитесь что в папке Resources/shaders лежат шейдеры в формате txt. Exception:"+anException);
		}

		// In live mode each edited index is sent straight to the material.
		creadyn_onChange_function = new ArrayListIndexAction(dynlist_setShaderProperty);
		creadyn_showDynamicList = true;
		creadyn_realtime_changes = true;
		// ArrayList.Clone is shallow: the backup holds the same objects, which is enough for value
		// types such as Color, float and Vector.
		creadyn_items_arr_bkp = (ArrayList)creadyn_items_arr.Clone();
		creadyn_items_replaces_arr = new ArrayList();
		creadyn_choose_texture_btn_function = dyn_choose_texture_btn_function;
		creadyn_run_onchange_func_for_each_element_on_reset = true;
		// dynlist_setShaderProperty writes to this material, so it must be set before any edit
		// reaches that callback.
		creadyn_currentChangingMaterial = mtl;

	}
	// Окошко с кнопочками Ок/Отмена для редактирования настроек
	public virtual void settingBox(ArrayList dyn_settings_array , ArrayList dyn_names_array, bool dyn_realtime_changes, Boo.Lang.ICallable dyn_save_btn_function, Boo.Lang.ICallable dyn_cancel_btn_function, Boo.Lang.ICallable dyn_onChange_btn_function, Boo.Lang.ICallable dyn_choose_texture_btn_function, Texture2D[] choosable_textures)
	{
		// The label alignment is saved so it can be restored later.
		creadyn_tempAlignLast = GUI.skin.label.alignment;
		creadyn_scrollPosition = Vector2.zero;

		creadyn_realtime_changes = dyn_realtime_changes;
		creadyn_choosable_textures = choosable_textures;

		// In realtime mode edits land directly in the caller's list, and a clone keeps the
		// original values. Otherwise the panel edits a clone, and the caller's list itself serves
		// as the untouched backup.
		if(dyn_realtime_changes)
		{
			creadyn_items_arr = dyn_settings_array;
			creadyn_items_arr_bkp = (ArrayList)dyn_settings_array.Clone();
			creadyn_item_names_arr = dyn_names_array;
		}
		else
		{
			creadyn_items_arr = (ArrayList)dyn_settings_array.Clone();
			creadyn_items_arr_bkp = dyn_settings_array;
			creadyn_item_names_arr = dyn_names_array;
		}
		creadyn_save_btn_function = dyn_save_btn_function;
		creadyn_cancel_btn_function = dyn_cancel_btn_function;
		creadyn_choose_texture_btn_function = dyn_choose_texture_btn_function;
		creadyn_onChange_function = dyn_onChange_btn_function;
		// Starts each dialog with an empty replacement list.
		creadyn_items_replaces_arr = new ArrayList();
		creadyn_showDynamicList = true;
	}
	/// <summary>
	/// Overrides the default full-screen rectangle set in initCreadyn and records that a custom
	/// size is in use.
	/// </summary>
	public virtual void creadyn_useOwnSizeRect(Rect rect)
	{
		creadyn_rect = rect;
		creadyn_useOwnSizeRect_bool = true;
	}
	
	/// <summary>
	/// Must run before any panel opens. It gives empty lists, a white button texture and a default
	/// full-screen rectangle.
	/// </summary>
	public virtual void initCreadyn()
	{
		creadyn_items_arr = new ArrayList();
		creadyn_item_names_arr = new ArrayList();
		creadyn_white_btn_img = new Texture2D(1,1);
		creadyn_white_btn_img.SetPixel(0,0,Color.white);
		// Apply uploads the SetPixel change. Without it the texture would not show the white
		// pixel.
		creadyn_white_btn_img.Apply();
		creadyn_rect = new Rect(0, 0, screen_width, screen_height);
	}
	
	
	public virtual void func_crea_texture_chooser_wnd()
	{

		
		GUI.Box (icongrid_texture_chooser_cre_Rect, string.Empty);
		// Scroll content height is icon size times one more than the floor of icons per row
		// divided into the count. Example: 10 icons, 4 per row, size 64 gives floor(10/4)+1 = 3
		// rows, so 192.
		icongrid_texture_chooser_cre_scrollPosition = GUI.BeginScrollView(icongrid_texture_chooser_cre_Rect, icongrid_texture_chooser_cre_scrollPosition,  new Rect(0, 0, 265, icongrid_texture_chooser_cre_icons_width * (Mathf.Floor(icongrid_texture_chooser_cre_icons.Length/icongrid_texture_chooser_cre_icons_in_row)+1) ));
		GUI.skin.button.alignment = TextAnchor.MiddleCenter;
		// Выводит список тайлов для выбора
		// Используется кастомизированный элемент GUI.RepeatButton вместо стандартного GUI.Button - он позволяет нажимать одну кнопку для скролинга.
		texture_chooser_ig_i = 0; texture_chooser_ig_row = 0; texture_chooser_ig_col = 0;
		Color tempColorLastGUI;
		// Despite the names, `row` is the horizontal slot and is multiplied into x, while `col`
		// counts lines down and is multiplied into y. `row` wraps to 0 and `col` advances once
		// icons_in_row icons are placed.
		while(texture_chooser_ig_i<icongrid_texture_chooser_cre_icons.Length)
		{
			if(texture_chooser_ig_row == icongrid_texture_chooser_cre_icons_in_row){ texture_chooser_ig_col++; texture_chooser_ig_row=0;}
			tempColorLastGUI = GUI.color;
			// The last confirmed selection is drawn in yellow. The previous GUI color is restored
			// after each button so the tint does not spread.
			if(texture_chooser_ig_i == crea_texture_chooser_last_selected_item) GUI.color = Color.yellow;
			// A press only starts tracking when none is in progress and the trigger has counted
			// down below 1. The trigger is set to 2 on press and counts down only while not
			// tracking, so new presses are ignored briefly after a release.
			if(GUI.RepeatButton(new Rect(icongrid_texture_chooser_cre_icons_width*texture_chooser_ig_row,icongrid_texture_chooser_cre_icons_width*texture_chooser_ig_col,icongrid_texture_chooser_cre_icons_width,icongrid_texture_chooser_cre_icons_width), icongrid_texture_chooser_cre_icons[texture_chooser_ig_i]) && !creagui_iconGrid_track_mouse_texture_chooser_cre && texture_chooser_crea_iconGrid_press_trigger < 1)
			{texture_chooser_crea_iconGrid_old_y = (int)Input.mousePosition.y;
			texture_chooser_crea_iconGrid_screenPos_y = texture_chooser_crea_iconGrid_old_y;
			texture_chooser_creagui_iconGrid_old_mouse2_y = (int)Input.mousePosition.y;
			creagui_iconGrid_track_mouse_texture_chooser_cre = true;
			texture_chooser_crea_iconGrid_press_trigger = 2;
			texture_chooser_icongrid_current_index = texture_chooser_ig_i;
			}
			GUI.color = tempColorLastGUI;
			texture_chooser_ig_row++;
			texture_chooser_ig_i++;
		}

		GUI.EndScrollView();
		if(creagui_iconGrid_track_mouse_texture_chooser_cre)
		{	texture_chooser_crea_iconGrid_screenPos_y = (int)Input.mousePosition.y;
			if(texture_chooser_crea_iconGrid_screenPos_y != texture_chooser_crea_iconGrid_old_y)
			{	texture_chooser_crea_iconGrid_delta_y = texture_chooser_crea_iconGrid_screenPos_y-texture_chooser_crea_iconGrid_old_y;
				// Dragging scrolls the grid at three times the mouse movement. Example: moving the
				// mouse 10 pixels up adds 30 to the scroll y.
				icongrid_texture_chooser_cre_scrollPosition.y += texture_chooser_crea_iconGrid_delta_y * 3;
				texture_chooser_crea_iconGrid_old_y = texture_chooser_crea_iconGrid_screenPos_y;
			}
			// Release ends tracking. Only a release within 3 pixels of where the press began
			// counts as a choice; a longer move was a scroll.
			if(!Input.GetMouseButton(0))
			{
				float texture_chooser_dif = Mathf.Abs(texture_chooser_creagui_iconGrid_old_mouse2_y - Input.mousePosition.y);
				// Нажали/отжали кнопу не двигая мышой: Аналог двойного клика.
				if(texture_chooser_dif<3)
				{
					// Selection passes the icon index to the onChange callback and becomes the
					// index OK will report.
					if(crea_texture_chooser_onChange_btn_function != null) crea_texture_chooser_onChange_btn_function.Call(new object[]{texture_chooser_icongrid_current_index});
					crea_texture_chooser_last_selected_item = texture_chooser_icongrid_current_index;
				}
				// The press position is overwritten so a later compare cannot pass the 3-pixel
				// test by accident.
				texture_chooser_creagui_iconGrid_old_mouse2_y = -1000;// Затирает позицию мыши, чтоб не скролило само.
				creagui_iconGrid_track_mouse_texture_chooser_cre = false;
			}	
		}
		else if(texture_chooser_crea_iconGrid_press_trigger > -1) texture_chooser_crea_iconGrid_press_trigger--;
		if(GUI.Button(new Rect(40,290, 115, 35), Localization.dialog_cancel))
		{	if(crea_texture_chooser_cancel_btn_function != null)  crea_texture_chooser_cancel_btn_function.Call(new object[0]);
			creagui_show_texture_chooser = false;
		}
		if(GUI.Button(new Rect(160,290, 110, 35), Localization.dialog_ok))
		{	if(crea_texture_chooser_ok_btn_function != null)  crea_texture_chooser_ok_btn_function.Call(new object[]{crea_texture_chooser_last_selected_item});
			creagui_show_texture_chooser = false;
		}
		// A rectangle far larger than the window makes the whole window draggable.
		GUI.DragWindow (new Rect (0, 0, 10000, 10000));

	}
	
	
	/* textureChooser -
		Если используется функция делегат(CallbackFunction) - дается прямая ссылка на переменную в оверрайт скрипте.
		Тогда при передаче делагата - можно юзать такую конструкцию(вместо создания функции с parameter_thistmp)
			dynlist_color_dialog_next_texture_btn_function = function(val_index:int)
			{	consoleTabOverwrit.dynlist_color_dialog_active_val_index = val_index;}
		*/
	public virtual void textureChooser(Texture2D[] tex_array, Boo.Lang.ICallable texture_chooser_ok_btn_function, Boo.Lang.ICallable texture_chooser_cancel_btn_function, Boo.Lang.ICallable texture_chooser_onChange_btn_function)
	{
		// Opens the chooser for a new set of textures. The selection starts at -1, so no icon is
		// highlighted and OK reports -1 until one is picked.
		icongrid_texture_chooser_cre_icons = tex_array;
		crea_texture_chooser_ok_btn_function = texture_chooser_ok_btn_function;
		crea_texture_chooser_cancel_btn_function = texture_chooser_cancel_btn_function;
		crea_texture_chooser_onChange_btn_function = texture_chooser_onChange_btn_function;
		creagui_show_texture_chooser = true;
		crea_texture_chooser_last_selected_item = -1;
	}
	
	
}
