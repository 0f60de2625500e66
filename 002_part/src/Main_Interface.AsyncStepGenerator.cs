/*
 * Runs the interface's startup sequence as an enumerator of AsyncOperation values split into two
 * steps. The first MoveNext call resets editing state, copies materials and settings into shared
 * statics, builds walls and loads textures. It then yields the webcam and microphone authorization
 * request. The next call creates project folders, chooses the start screen, starts optional
 * background work and restores a leftover backup project before ending. The generator holds the
 * owning Main_Interface and passes it to each enumerator it creates.
 */
using System;
using System.Threading;
using System.IO;
using Boo.Lang;
using UnityEngine;


public partial class Main_Interface : MonoBehaviour {
	internal sealed partial class AsyncStepGenerator : GenericGenerator<AsyncOperation>
	{
		internal sealed partial class AsyncStepEnumerator : GenericGeneratorEnumerator<AsyncOperation>, System.Collections.IEnumerator
		{
			public override bool MoveNext()
			{
				// _state picks the step: case 0 on the first call, and case 2 once Yield(2, ...)
				// has recorded that state.
				switch (_state)
				{
					case 0:
						Main_Interface.hiddenAutoFloorsGo1 = owner.hiddenAutoFloorsGo;
						owner.changeFPSPositionWalkModeTrigger = 0;
						commonVars.camera_background_color = Camera.mainCamera.backgroundColor;
						// Walls are built only when the settings hold at least one line; a null
						// list skips this.
						if (!Boo.Lang.Runtime.RuntimeServices.EqualityOperator(settings.linesArray, null) && settings.linesArray.Count > 0)
						{
							owner.makeWalls();
						}
						commonVars.selectionMaterial = owner.selectionMaterial;
						owner.changeFurnitureCategory(1, owner.icongrid_furniture_grid_icons);
						owner.addLineMode = false;
						owner.freezing_mode = 0;
						owner.what_to_freeze_title = Localization.usr_nothing;
						owner.drawing_line_trigger = false;
						owner.old_length_slider = 0;
						Main_Interface.walls_default_material = owner.walls_default_material1;
						Main_Interface.walls_transparent_material = owner.walls_transparent_material1;
						owner.loadTextures();
						// Returning the request hands it to the caller, so the rest of startup
						// runs only when MoveNext is called again.
						return Yield(2, Application.RequestUserAuthorization(UserAuthorization.WebCam | UserAuthorization.Microphone));
					case 2:
						// A failure to create the folders is shown and logged, and startup carries
						// on.
						try
						{
							owner.createHouseplanDirectoriesIfDoesntExist();
						}
						catch(System.Exception exx)
						{
							Main_Interface.alert(Localization.usr_cantmakefolderforproj);
							owner.log(exx.ToString());
							Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("exx.ToString():", exx.ToString()));
						}
						owner.click_on_gui_check_index = 0;
						owner.elswitcher_templates_wnd = commonVars.opensaveprojects_with_filemanager;
						// When projects open through the file manager, all start-screen handling
						// is skipped.
						if (!commonVars.opensaveprojects_with_filemanager)
						{
							// The flag is cleared and saved, so this branch runs once; later
							// launches go to frame 10 instead.
							if (commonVars.show_startup_screen)
							{
								if (Application.systemLanguage == SystemLanguage.Russian)
								{
									owner.gotoAndStop(16);
								}
								else
								{
									owner.hideSturtupInstructions(1000);
								}
								commonVars.show_startup_screen = false;
								owner.saveSettings();
								Debug.Log(Boo.Lang.Runtime.RuntimeServices.op_Addition("commonVars.mode:", commonVars.mode));
								commonVars.mode = "none";
								commonVars.blockViewMode = true;
								commonVars.blockSelection = true;
								createPrimitivesClass.deselect_all();
							}
							else
							{
								owner.gotoAndStop(10);
								UnityEngine.Object.Destroy(GameObject.Find("Camera_animation_floor_fly1"));
							}
						}
						commonVars.fps_gui_text.SetActive(commonVars.show_fps);
						owner.loadCustomTexturesGrid();
						if (commonVars.sendRecords_useLogSystem)
						{
							// sendRecord runs on a thread-pool thread, alongside the remaining
							// startup steps.
							ThreadPool.QueueUserWorkItem(CompilerGenerated.WaitCallbackAdapter.Adapt(new CompilerGenerated.CancelCallback(owner.sendRecord)));
						}
						if (WebUtility.checkInternetConnection())
						{
							owner.myExtIPWWW = new WWW("http://checkip.dyndns.org");
						}
						backupPath = Boo.Lang.Runtime.RuntimeServices.op_Addition(owner.getHouseplanPath(string.Empty), "/last_project_backup.prj");
						// A backup left at this path is opened into a new project and then
						// deleted, so it is restored once.
						if (File.Exists(backupPath))
						{
							owner.newProjectBtn(false);
							OpenSaveProject.open(backupPath);
							File.Delete(backupPath);
							Main_Interface.alert(Localization.usr_unsavedprojreturn);
						}
						rotateManipulatorClass.toggleRotateManip("on");
						if (Application.platform == RuntimePlatform.Android)
						{
							WebUtility.android_inapp_billing_oncreate();
						}
						// The result is discarded and the method returns false, ending the
						// sequence; state 1 has no case, so later calls also return false.
						YieldDefault(1);
						break;
				}
				return false;
			}
		}
	}
	internal sealed partial class AsyncStepGenerator
	{
		internal Main_Interface owner;

		public AsyncStepGenerator(Main_Interface owner)
		{
			this.owner = owner;
		}

		public override System.Collections.Generic.IEnumerator<AsyncOperation> GetEnumerator()
		{
			// Each call builds a new enumerator for the same owner.
			return new AsyncStepEnumerator(owner);
		}

		internal sealed partial class AsyncStepEnumerator
		{
			internal Main_Interface owner;
			internal string backupPath;

			public AsyncStepEnumerator(Main_Interface owner)
			{
				this.owner = owner;
			}
		}
	}
}
