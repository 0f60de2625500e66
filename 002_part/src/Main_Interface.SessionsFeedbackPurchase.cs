/*
 * Gathers session reports, online session and mail downloads, feedback sending, floor generation,
 * corner snapping, the startup walkthrough and in-app purchase handling for the main interface.
 * Online listing and downloading share one lazily created ftpClient, so downloadSession depends on
 * loadOnlineSessions or loadOnlineMail having created it first. A download stores its result in
 * lastDownloadedSessionName, and the lastDownloadedSession_* methods open the .html, .prj or .ssn
 * file built from that name. The startup walkthrough keeps the main audio listener, manipulator
 * and camera in fields so that finishStartupCinematic can switch them back on.
 */
using Boo.Lang.Runtime;
using UnityEngine;

public partial class Main_Interface : MonoBehaviour
{
    /// <summary>
    /// Builds a two-column HTML table: the left cell holds labels and the right cell holds values,
    /// both joined with &lt;br&gt;. Rows line up only by position, so adding or removing a field
    /// means editing both strings in the same order. The screenshot is linked by a relative path,
    /// img_name plus ".jpg".
    /// </summary>
    public virtual string getAllSessionInfoAsHTMLString(string img_name, int click_count)
    {
        // Seconds since the application started; it is reported raw and also formatted from its
        // whole-second part.
        var time = Time.realtimeSinceStartup;
        string feedback = string.Empty;
        string feedback_fields = string.Empty;
        // The feedback row is added only when an email exists and the message is non-empty; it
        // goes in front of both columns so the rows stay aligned.
        if (((lastFeedbackEmail != null) && (lastFeedbackMessage != null)) &&
            (lastFeedbackMessage != string.Empty))
        {
            feedback = "<p style='color:#006410'>E-Mail<br>Feedback message</p><br>";
            feedback_fields = (((((((("<p style='color:#006410'><a href='mailto:" + lastFeedbackEmail) + "'>") +
                                    lastFeedbackEmail) + "</a><br>") + lastFeedbackMessage) + "</p><br>")));
        }

        // screen_width and screen_height are the generated resolution, while Screen.width and
        // Screen.height give the real one.
        var fields =
            (feedback +
             "Platform<br>Real screen resolution<br>Generated resolution<br>Screen DPI<br>screen_scaling<br>deviceModel<br>deviceName<br>deviceType<br>deviceUniqueIdentifier<br>graphicsDeviceID<br>graphicsDeviceName<br>graphicsDeviceVendor<br>graphicsDeviceVendorID<br>graphicsDeviceVersion<br>graphicsMemorySize<br>graphicsPixelFillrate<br>graphicsShaderLevel<br>npotSupport<br>operatingSystem<br>processorCount<br>processorType<br>supportedRenderTargetCount<br>supports3DTextures<br>supportsAccelerometer<br>supportsComputeShaders<br>supportsGyroscope<br>supportsImageEffects<br>supportsInstancing<br>supportsLocationService<br>supportsRenderTextures<br>supportsRenderToCubemap<br>supportsShadows<br>supportsSparseTextures<br>supportsStencil<br>supportsVibration<br>systemMemorySize<br>Ip address<br>Session time (sec)<br>Session time<br>Session gui click and count");
        var values =
            (feedback_fields + Application.platform + "<br>" + Screen.width + "x" + Screen.height + "<br>" +
             screen_width + "x" + screen_height + "<br>" + Screen.dpi + "<br>" + screen_scaling + "<br>" +
             SystemInfo.deviceModel + "<br>" + SystemInfo.deviceName + "<br>" + SystemInfo.deviceType + "<br>" +
             SystemInfo.deviceUniqueIdentifier + "<br>" + SystemInfo.graphicsDeviceID + "<br>" +
             SystemInfo.graphicsDeviceName + "<br>" + SystemInfo.graphicsDeviceVendor + "<br>" +
             SystemInfo.graphicsDeviceVendorID + "<br>" + SystemInfo.graphicsDeviceVersion + "<br>" +
             SystemInfo.graphicsMemorySize + "<br>" + SystemInfo.graphicsPixelFillrate + "<br>" +
             SystemInfo.graphicsShaderLevel + "<br>" + SystemInfo.npotSupport + "<br>" + SystemInfo.operatingSystem +
             "<br>" + SystemInfo.processorCount + "<br>" + SystemInfo.processorType + "<br>" +
             SystemInfo.supportedRenderTargetCount + "<br>" + SystemInfo.supports3DTextures + "<br>" +
             SystemInfo.supportsAccelerometer + "<br>" + SystemInfo.supportsComputeShaders + "<br>" +
             SystemInfo.supportsGyroscope + "<br>" + SystemInfo.supportsImageEffects + "<br>" +
             SystemInfo.supportsInstancing + "<br>" + SystemInfo.supportsLocationService + "<br>" +
             SystemInfo.supportsRenderTextures + "<br>" + SystemInfo.supportsRenderToCubemap + "<br>" +
             SystemInfo.supportsShadows + "<br>" + SystemInfo.supportsSparseTextures + "<br>" +
             SystemInfo.supportsStencil + "<br>" + SystemInfo.supportsVibration + "<br>" +
             SystemInfo.systemMemorySize + "<br>" + getAllIpAddressesAsHtmlString() + "<br>" + time + "<br>" +
             CommonUtils.secondsToTime((int) time) + "<br>" + click_count);
        // The table has no tr element; both td cells sit directly inside it.
        return "<table><td><b>" + fields + "</b></td><td>" + values + "</td></table>" +
               "<br>Project screenshot:<br><img src='" + img_name + ".jpg'/>";
    }


    /// <summary>
    /// Returns every known address as a link, separated by " , ", with myip appended after the
    /// addresses reported by WebUtility.
    /// </summary>
    public virtual string getAllIpAddressesAsHtmlString()
    {
        var addresses = WebUtility.getAllIpAddresses();
        // Adds myip to the list returned by getAllIpAddresses, so the reported address is always
        // the last entry.
        addresses.Add(myip);
        string html = string.Empty;
        for (int i = 0; i < addresses.Count; i++)
        {
            // A separator goes before every entry except the first, so there is no trailing comma.
            // For example, two addresses give "a , b".
            if (i != 0)
                html += " , ";
            html += "<a href='http://www.infobyip.com/ip-" + addresses[i] + ".html'>" + addresses[i] + "</a>";
        }

        return html;
    }


    /// <summary>
    /// With a connection, fills the online session list from the Sessions/ folder and goes to
    /// screen 14. Without one, it only shows an alert.
    /// </summary>
    public virtual void loadOnlineSessions()
    {
        if (WebUtility.checkInternetConnection())
        {
            // The client is created once and then reused by loadOnlineMail and downloadSession,
            // with credentials read from PlayerPrefs.
            if (ReferenceEquals(ftpClient, null))
                ftpClient = new ftp("ftp://node0.net2ftp.ru/", PlayerPrefs.GetString("ftp_user"), PlayerPrefs.GetString("ftp_password"));
            creagui_list_online_session_list_array = ftpClient.directoryListSimple("Sessions/");
            gotoAndStop(14);
        }
        else
            alert("Нет связи с миром.");
    }


    /// <summary>
    /// Downloads an archived session or mail entry through ftpClient, unpacks it into a folder of
    /// the same name and records the session base name. The base name is used later by the
    /// lastDownloadedSession_* methods.
    /// </summary>
    public virtual void downloadSession(string path, bool isMail)
    {
        string file_dir = null;
        string file_src_dir = null;
        if (isMail)
        {
            file_dir = getHouseplanPath("DownloadedMail");
            file_src_dir = "Mail/";
        }
        else
        {
            file_dir = getHouseplanPath("DownloadedSessions");
            file_src_dir = "Sessions/";
        }

        string fname = CommonUtils.getFileNameFromPath(path);
        string file = file_dir + "/" + fname + ".zip";
        // On a failed download nothing is unpacked and lastDownloadedSessionName keeps its
        // previous value.
        if (ftpClient.download(file_src_dir + path, file))
        {
            string sess_dir = file_dir + "/" + fname + "/";
            CommonUtils.splitJoinedFile(file, sess_dir);
            // The archive is deleted once its contents are split into sess_dir, so only the folder
            // is left.
            System.IO.File.Delete(file);
            // The session name is the part after the "!!!" marker. For example, fname "x!!!house"
            // gives "<file_dir>/x!!!house/house", and extensions are appended to that later.
            string sessionname = sess_dir + fname.Substring(fname.IndexOf("!!!") + 3);
            lastDownloadedSessionName = sessionname;
            // Opens the window that offers the info, project and record choices.
            this.elswitcher_what_to_open_session_wnd = true;
            return;
        }
        else
            alert("Не могу скачать файл.");
    }


    /// <summary>
    /// Same flow as loadOnlineSessions, but it lists the Mail/ folder and goes to screen 15.
    /// </summary>
    public virtual void loadOnlineMail()
    {
        if (WebUtility.checkInternetConnection())
        {
            if (ReferenceEquals(ftpClient, null))
                ftpClient = new ftp("ftp://node0.net2ftp.ru/", PlayerPrefs.GetString("ftp_user"), PlayerPrefs.GetString("ftp_password"));
            creagui_list_online_mail_list_array = ftpClient.directoryListSimple("Mail/");
            gotoAndStop(15);
        }
        else
            alert(Localization.usr_nointernet);
    }


    /// <summary>
    /// Closes the current record with the email and message, then sends it. The screen changes and
    /// the success alert appears only when sendRecord reports success.
    /// </summary>
    public virtual void sendFeedbackMessage(string email, string message, bool attach_img, bool attach_prj)
    {
        if (WebUtility.checkInternetConnection())
        {
            finishRecord(true, email, message);
            if (sendRecord(true))
            {
                gotoAndStop(0);
                alert(Localization.usr_mailsended);
            }
        }
        else
        {
            alert(Localization.usr_nointernet);
        }
    }


    public virtual void lastDownloadedSession_openInfo()
    {
        this.elswitcher_what_to_open_session_wnd = false;
        alert("file://" + lastDownloadedSessionName + ".html");
        this.log("file://" + lastDownloadedSessionName + ".html");
        WebUtility.openURLAndroidNative("file:/" + lastDownloadedSessionName + ".html");
        this.openUrlTrigger_path = "file:/" + lastDownloadedSessionName + ".html";
        // Sets a flag together with the stored path; the code that reads this pair is elsewhere in
        // the class.
        this.openUrlTrigger = 1;
    }


    public virtual void lastDownloadedSession_openPrj()
    {
        this.elswitcher_what_to_open_session_wnd = false;
        // Loads the downloaded .prj and returns to screen 0.
        this.openProject(this.lastDownloadedSessionName + ".prj", string.Empty);
        this.gotoAndStop(0);
    }


    /// <summary>
    /// Shows the downloaded .ssn record in the log window, replacing the window's current text
    /// rather than appending to it.
    /// </summary>
    public virtual void lastDownloadedSession_openRecord()
    {
        this.elswitcher_what_to_open_session_wnd = false;
        System.IO.StreamReader sr = System.IO.File.OpenText(this.lastDownloadedSessionName + ".ssn");
        string input = sr.ReadToEnd();
        sr.Close();
        // "~" becomes a blank line and "`" becomes a block character, so the stored record reads
        // as separated entries.
        input = input.Replace("~", "\n\n");
        input = input.Replace("`", "░");
        this.elswitcher_log_wnd = true;
        this.creagui_textarea_log_txt = input;
    }


    public virtual void log(object msg)
    {
        // Appends a dashed separator and the message to the log text; a null msg throws on
        // ToString.
        this.creagui_textarea_log_txt = this.creagui_textarea_log_txt +
                                        ("\n---------------------------\n" + msg.ToString());
        return;
    }


    /// <summary>
    /// Mode 2 removes the earlier auto floors, mode 3 also removes the manual "floor" objects, and
    /// any other mode keeps everything. In every mode it then clones each child of
    /// hiddenAutoFloorsGo at the child's world position and rotation.
    /// </summary>
    public virtual void generateFloor(int generate_mode)
    {
        GameObject floor = null;
        if (generate_mode == 2)
        {
            var enumerator = GameObject.FindGameObjectsWithTag("autofloor").GetEnumerator();
            while (enumerator.MoveNext())
            {
                object item = enumerator.Current;
                // Objects that are not already GameObjects are converted with the Boo runtime
                // before the cast.
                if (!(item is GameObject))
                    item = (GameObject) RuntimeServices.Coerce(item, typeof(GameObject));

                floor = (GameObject) item;
                Destroy(floor);
            }
        }
        else if (generate_mode == 3)
        {
            var enumerator = GameObject.FindGameObjectsWithTag("autofloor").GetEnumerator();
            while (enumerator.MoveNext())
            {
                object item = enumerator.Current;
                if (!(item is GameObject))
                    item = (GameObject) RuntimeServices.Coerce(item, typeof(GameObject));

                floor = (GameObject) item;
                Destroy(floor);
            }

            var floorEnumerator = GameObject.FindGameObjectsWithTag("floor").GetEnumerator();
            while (floorEnumerator.MoveNext())
            {
                object item = floorEnumerator.Current;
                if (!(item is GameObject))
                    item = (GameObject) RuntimeServices.Coerce(item, typeof(GameObject));

                floor = (GameObject) item;
                Destroy(floor);
            }
        }

        // The template parent is switched on only while its children are cloned, and is hidden
        // again afterwards.
        hiddenAutoFloorsGo.SetActive(true);
        for (int i = 0; i < hiddenAutoFloorsGo.transform.childCount; i++)
        {
            Transform hiddenFloor = hiddenAutoFloorsGo.transform.GetChild(i);
            var instance = (GameObject) Instantiate(hiddenFloor.gameObject, hiddenFloor.position, hiddenFloor.rotation);
            // The "autofloor" tag is what lets a later mode 2 or mode 3 call, or deleteAllFloor,
            // find and remove these clones.
            instance.tag = "autofloor";
        }

        hiddenAutoFloorsGo.SetActive(false);
        this.elswitcher_generate_floor_wnd = false;
    }


    /// <summary>
    /// Removes every object tagged "autofloor" or "floor", whatever mode created it.
    /// </summary>
    public virtual void deleteAllFloor()
    {
        GameObject floor = null;
        var autofloorEnumerator = GameObject.FindGameObjectsWithTag("autofloor").GetEnumerator();
        while (autofloorEnumerator.MoveNext())
        {
            object item = autofloorEnumerator.Current;
            if (!(item is GameObject))
                item = (GameObject) RuntimeServices.Coerce(item, typeof(GameObject));

            floor = (GameObject) item;
            Destroy(floor);
        }

        var floorEnumerator = GameObject.FindGameObjectsWithTag("floor").GetEnumerator();
        while (floorEnumerator.MoveNext())
        {
            object item = floorEnumerator.Current;
            if (!(item is GameObject))
                item = (GameObject) RuntimeServices.Coerce(item, typeof(GameObject));

            floor = (GameObject) item;
            Destroy(floor);
        }
    }


    /// <summary>
    /// Moves go to the nearest wall corner found in settings.linesArray, then offsets it by its
    /// collider size so it sits beside the corner on the side where it already was. Each Rect is
    /// used as a segment, with (x,y) as one end and (width,height) as the other.
    /// </summary>
    public virtual void placeObjectToNearestCorner(GameObject go)
    {
        // Converts the world X/Z position into line space by removing the centering offset and
        // dividing by walls_scale. The corner is later converted back the opposite way.
        Vector2 my_pos =
            new Vector2(((go.transform.position.x - commonVars.aligned_3D_lines_to_center.x) / commonVars.walls_scale), ((go.transform.position.z - commonVars.aligned_3D_lines_to_center.y) / commonVars.walls_scale));
        // 99999 acts as a "not found" marker; if no pair qualifies, the distance stays 99999 and
        // the object is not moved.
        Vector2 nearestCorner = new Vector2(99999, 99999);
        float nearestCornerDistance = 99999;
        for (int i = 0; i < settings.linesArray.Count; i++)
        {
            Rect line = (Rect) (settings.linesArray[i]);
            for (int j = 0; j < settings.linesArray.Count; j++)
            {
                Rect line2 = (Rect) (settings.linesArray[j]);
                float distance = 0;
                Vector2 corner = new Vector2();
                // A corner is an endpoint shared by two segments whose other endpoints differ by
                // more than 10 on both axes. For example, (0,0,100,0) and (0,0,0,100) give the
                // corner (0,0). A segment paired with itself never qualifies because all its
                // differences are 0.
                if ((((line.x == line2.x) && (line.y == line2.y)) &&
                     ((Mathf.Abs((line.width - line2.width)) > 10) && (Mathf.Abs((line.height - line2.height)) > 10))))
                {
                    corner = new Vector2(line.x, line.y);
                    distance = Vector2.Distance(my_pos, corner);
                    if (distance < nearestCornerDistance)
                    {
                        nearestCornerDistance = distance;
                        nearestCorner = corner;
                    }
                }
                else if ((((line.width == line2.width) && (line.height == line2.height)) &&
                          ((Mathf.Abs((line.x - line2.x)) > 10) && (Mathf.Abs((line.y - line2.y)) > 10))))
                {
                    corner = new Vector2(line.width, line.height);
                    distance = Vector2.Distance(my_pos, corner);
                    if (distance < nearestCornerDistance)
                    {
                        nearestCornerDistance = distance;
                        nearestCorner = corner;
                    }
                }
                else if ((((line.width == line2.x) && (line.height == line2.y)) &&
                          ((Mathf.Abs((line.x - line2.width)) > 10) && (Mathf.Abs((line.y - line2.height)) > 10))))
                {
                    corner = new Vector2(line.width, line.height);
                    distance = Vector2.Distance(my_pos, corner);
                    if (distance < nearestCornerDistance)
                    {
                        nearestCornerDistance = distance;
                        nearestCorner = corner;
                    }
                }
                else if ((((line.x == line2.width) && (line.y == line2.height)) &&
                          ((Mathf.Abs((line.width - line2.x)) > 10) && (Mathf.Abs((line.height - line2.y)) > 10))))
                {
                    corner = new Vector2(line.x, line.y);
                    distance = Vector2.Distance(my_pos, corner);
                    if (distance < nearestCornerDistance)
                    {
                        nearestCornerDistance = distance;
                        nearestCorner = corner;
                    }
                }
            }
        }

        Vector2 direction = new Vector2();
        direction.x = my_pos.x - nearestCorner.x;
        // Only the sign is kept, so direction holds -1 or 1 on each axis. A difference of exactly
        // 0 counts as 1.
        direction.x = direction.x < 0 ? -1 : 1;
        direction.y = my_pos.y - nearestCorner.y;
        direction.y = direction.y < 0 ? -1 : 1;
        nearestCorner.x = nearestCorner.x * commonVars.walls_scale;
        nearestCorner.y = nearestCorner.y * commonVars.walls_scale;
        nearestCorner.x = nearestCorner.x + commonVars.aligned_3D_lines_to_center.x;
        nearestCorner.y = nearestCorner.y + commonVars.aligned_3D_lines_to_center.y;
        Debug.Log("nearestCorner:" + nearestCorner + " settings.linesArray.Count:" + settings.linesArray.Count);
        if (nearestCornerDistance != 99999)
        {
            go.transform.position = new Vector3(nearestCorner.x, go.transform.position.y,
                nearestCorner.y);
            // Pushes the object away from the corner by its bounds size scaled by
            // commonVars.scelation, toward the quadrant it came from.
            go.transform.position = new Vector3(
                go.transform.position.x + (go.collider.bounds.size.x * (commonVars.scelation * direction.x)),
                go.transform.position.y,
                go.transform.position.z + (go.collider.bounds.size.z * (commonVars.scelation * direction.y)));
        }
    }


    /// <summary>
    /// Values of id from 7 upward end the instructions and start the intro. Lower values scroll the
    /// instruction grid one step of screen_width minus 35.
    /// </summary>
    public virtual void hideSturtupInstructions(int id)
    {
        if (id >= 7)
        {
            gotoAndStop(17);
            createNewProject();
            OpenSaveProject.openFromAsset("Templates/" + 0);
            createPrimitivesClass.deselect_all();
            GameObject.Find("Camera_animation_floor_fly1").SendMessage("runAnimations");
            // The main listener, the manipulator and the main camera object are kept in fields
            // because finishStartupCinematic turns them back on; calling that method before this
            // branch has run leaves those fields unset.
            audlistener_main = (AudioListener) ((Camera.mainCamera).GetComponent(typeof(AudioListener)));
            audlistener_main.active = false;
            AudioSource sound_comp =
                ((AudioSource) (GameObject.Find("Camera").GetComponent(typeof(AudioSource))));
            // A listener is added to "Camera" while the main one is off, so the intro sound is
            // heard.
            GameObject.Find("Camera").AddComponent(typeof(AudioListener));
            sound_comp.Play();
            semaniptmp = GameObject.Find("se_manipulator");
            semaniptmp.active = false;
            maincamtmp = (audlistener_main.gameObject);
            maincamtmp.SetActive(false);
        }
        else
            icongrid_startup_instrictions_scrollPosition.y =
                icongrid_startup_instrictions_scrollPosition.y + (screen_width - 35);
    }


    /// <summary>
    /// Moves the main camera through two fixed keyframes, each with a position, rotation, speed and
    /// distance, using dmotion.complexMotion.
    /// </summary>
    public virtual void testComplexMotion()
    {
        var motionValue = new Vector3[2];
        motionValue[0] = new Vector3(0, 10, -30);
        motionValue[1] = new Vector3(0, 10, 30);
        var rotationValue = new Quaternion[2];
        rotationValue[0] = new Quaternion(0, 0, 0, 0);
        rotationValue[1] = new Quaternion(0, 1, 0, 0);
        var motionSpeed = new float[2];
        motionSpeed[0] = 0.01f;
        motionSpeed[1] = 0.01f;
        var motionDistance = new float[2];
        motionDistance[0] = 3;
        motionDistance[1] = 6;
        dmotion.complexMotion(((Camera.main).gameObject), (motionValue), (rotationValue), (motionSpeed),
            (motionDistance));
        return;
    }


    /// <summary>
    /// Ends the intro: returns to screen 0 in select mode, unblocks viewing and selection, and
    /// stops the sounds. It removes the intro camera, restores the objects saved by
    /// hideSturtupInstructions and shows the "3d" tip.
    /// </summary>
    public virtual void finishStartupCinematic()
    {
        gotoAndStop(0);
        commonVars.mode = "select";
        commonVars.blockViewMode = false;
        commonVars.blockSelection = false;
        stopAllSounds();
        Destroy((GameObject.Find("Camera_animation_floor_fly1")));
        audlistener_main.active = true;
        semaniptmp.active = true;
        maincamtmp.SetActive(true);
        showTip("3d");
    }


    /// <summary>
    /// On Android, item_id is passed to billing with "recieveAndroidPurchase" as the callback name,
    /// so renaming that method breaks the callback. On iOS, item_id is not used, and on other
    /// platforms nothing happens.
    /// </summary>
    public virtual void makeAndroidPurchase(string item_id)
    {

        if (Application.platform == RuntimePlatform.Android)
            WebUtility.androidInAppBillingPurchase(item_id, "full_camera_group", "recieveAndroidPurchase");
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
            GameObject.Find("ios_iap").SendMessage("buySaveFunc");
    }


    /// <summary>
    /// Reads productId from the purchase string by searching for its text rather than parsing it as
    /// JSON.
    /// </summary>
    public virtual void recieveAndroidPurchase(string str)
    {
        Debug.Log("recieveAndroidPurchase str:" + str);
        string alert_message = Localization.usr_thanksforbuy;
        // 13 is the length of the "productId":" marker. For example, {"productId":"abc"} gives
        // temp_int 14, the next quote at 17 and the id "abc".
        int temp_int = str.IndexOf("\"productId\":\"") + 13;
        string item_id = str.Substring((temp_int), str.IndexOf("\"", temp_int) - temp_int);
        // The thanks alert is shown for every product; the saving flag below is set only for a
        // matching id.
        alert(alert_message);
        if (item_id == commonVars.second_saving_str)
        {
            commonVars.second_saving = true;
            // Stores the MD5 of the device identifier plus a fixed suffix under "s1", tying the
            // purchase record to this device.
            PlayerPrefs.SetString("s1", CommonUtils.MD5(SystemInfo.deviceUniqueIdentifier + "hp"));
        }
    }


    public virtual void Main()
    {


    }
}
