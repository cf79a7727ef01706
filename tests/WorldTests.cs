/*
 * Starts the game through the Play harness and checks the world systems against concrete values:
 * weather and seasonal textures, settings stored in PlayerPrefs, traffic cars and pedestrians, the
 * anti-roll bar, distance-based LOD for online cars, the orbit camera joystick, the dashboard
 * lamps, localization and small screen helpers. Each test scripts clicks, field sets, touches and
 * waits, then reads component fields, render and quality settings, or whether named objects are
 * shown. Some tests call Play.Run after Play.Start to carry on in the same session.
 */
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Section B: world and settings.</summary>
public class WorldTests
{
    [Fact]
    public void SnowIsStoredAppliedAndRestoredAtTheNextStart()
    {
        Play.Start("click MAIN SnowSet");
        // SnowSet stores weather code 2 in pogodaR, and the restart check further down depends on
        // that stored value.
        Assert.Equal(2, PlayerPrefs.GetInt("pogodaR"));
        Assert.True(Play.Shown("pogoda.snowOK") && Play.Shown("pogoda.snowcamera") && Play.Shown("pogoda.time2"));
        Assert.False(Play.Shown("pogoda.dayOK") || Play.Shown("pogoda.light1"));
        Assert.Equal("pogoda.materialRain", RenderSettings.skybox.name);
        // With snow the fog is set to 0.004 and the asphalt's static friction drops to 0.5.
        Assert.Equal(0.004f, RenderSettings.fogDensity);
        pogoda weather = Play.Get<pogoda>("MAIN");
        Assert.Equal(0.5f, weather.asphalt.staticFriction);
        ZamTex textures = Play.Get<ZamTex>("MAIN");
        // Material 16 takes texture 16 of the texZima set, so material and texture indices line
        // up.
        Assert.Equal("ZamTex.texZima[16]", textures.materials[16].GetTexture("_MainTex").name);
        Assert.Equal("Diffuse", textures.materials[16].shader.name);

        // InitBehavior followed by a short wait acts as the next start: pogodaR is read back as 2
        // and the winter textures are applied again, here checked on material 5.
        Play.Run("click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(2, Play.Get<pogoda>("MAIN").pogodaR);
        Assert.True(Play.Shown("pogoda.snowOK"));
        Assert.Equal("ZamTex.texZima[5]", Play.Get<ZamTex>("MAIN").materials[5].GetTexture("_MainTex").name);

        // Rain keeps the clear grip; day puts the summer textures back.
        Play.Run("click MAIN rainrSet");
        Assert.Equal(0.8f, Play.Get<pogoda>("MAIN").asphalt.dynamicFriction);
        Assert.Equal("ZamTex.texOsen[0]", Play.Get<ZamTex>("MAIN").materials[18].GetTexture("_MainTex").name);
        // Night switches the window materials to the Standard shader, and the Day click after it
        // puts them back to Diffuse.
        Play.Run("click MAIN daySet", "click MAIN Night");
        Assert.Equal("ZamTex.texLeto[18]", Play.Get<ZamTex>("MAIN").materials[18].GetTexture("_MainTex").name);
        Assert.Equal("Standard", Play.Get<ZamTex>("MAIN").materialsOkna[1].shader.name);
        Play.Run("click MAIN Day");
        Assert.Equal("Diffuse", Play.Get<ZamTex>("MAIN").materialsOkna[1].shader.name);
    }

    [Fact]
    public void SettingsAreStoredRestoredAndMarked()
    {
        Play.Start("click Settings m600", "click Settings TeniOff", "click Settings traffOff", "click Settings voiceOff",
            "click Settings steeringwheel", "click Settings Low", "set Settings.MySlider Slider.value 0.3", "click Settings volumeF",
            "click RCCCanvasGame InitBehavior", "wait 0.1");
        // m600 sets the camera's far plane to 400 rather than 600.
        Assert.Equal(400f, Play.Get<Camera>("MainCamera").far);
        Assert.Equal(ShadowQuality.Disable, QualitySettings.shadows);
        Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
        // After steeringwheel the mobile buttons use controller 2.
        Assert.Equal(2, Play.Get<RCC_MobileButtons>("Settings.buttonCar").controller);
        Assert.False(Play.Shown("Settings.traffic") || Play.Shown("Settings.buttv"));
        Assert.Equal(0.3f, AudioListener.volume);
        // These marker objects show which options are selected. After the clicks above, one set is
        // expected shown and the others hidden.
        Assert.True(Play.Shown("Settings.c111") && Play.Shown("Settings.c5") && Play.Shown("Settings.c2t") && Play.Shown("Settings.v2")
            && Play.Shown("Settings.c33") && Play.Shown("Settings.c3"));
        Assert.False(Play.Shown("Settings.c333") || Play.Shown("Settings.c6") || Play.Shown("Settings.c1t") || Play.Shown("Settings.c2"));

        // The far codes do not follow the order of the distances: 0 is 800 and 3 is 1000.
        Play.Run("click Settings m1500", "click Settings m1000", "click Settings traffOn", "click Settings High");
        // m1500 and then m1000 leave the last click in force: far plane 800, stored far code 0.
        Assert.Equal(800f, Play.Get<Camera>("MainCamera").far);
        Assert.Equal(0, PlayerPrefs.GetInt("far"));
        Assert.True(Play.Shown("Settings.traffic"));
        Assert.Equal(2, PlayerPrefs.GetInt("settings"));
    }

    [Fact]
    public void TrafficCarTakesATextureAndTheWeathersDirt()
    {
        Play.Start("click MAIN rainrSet", "click TraffCar SetActive true");
        TraffCar car = Play.Get<TraffCar>("TraffCar");
        // Color is a random texture index from 0 to 5 inclusive, and the car's texture name must
        // carry the same index.
        Assert.InRange(car.Color, 0, 5);
        Assert.Equal("TraffCar.texcar[" + car.Color + "]", car.matcar.GetTexture("_MainTex").name);
        // Rain is clicked before the car is activated, so the dirt material turns grey 0.15 when
        // the car appears.
        Assert.Equal(new Color(0.15f, 0.15f, 0.15f, 1), car.matdirt[0].color);
    }

    [Fact]
    public void PedestrianWalksAsTheTrafficAiDecides()
    {
        Play.Start("set PedestrianController TSTrafficAI.throttle 0.8", "set PedestrianController TSTrafficAI.brake 0.3",
            "set PedestrianController TSTrafficAI.steering 0.5", "wait 0.1");
        Animator animator = Play.Get<Animator>("PedestrianController");
        // Speed is throttle minus brake: 0.8 − 0.3 = 0.5. Steering 0.5 gives a Direction of 22.5.
        Assert.Equal(0.5f, animator.GetFloat("Speed"), 3);
        Assert.Equal(22.5f, animator.GetFloat("Direction"), 3);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, Play.Get<Rigidbody>("PedestrianController").constraints);

        // The traffic AI reads the walking speed whatever the direction.
        Play.Run("set PedestrianController Rigidbody.velocity 3,0,-4", "wait 0.04");
        // currentSpeed is the length of the velocity: sqrt(3² + 0² + 4²) = 5, whatever its
        // direction.
        Assert.Equal(5f, Play.Get<TSTrafficAI>("PedestrianController").currentSpeed, 3);

        // Braking harder than the throttle stands still.
        Play.Run("set PedestrianController TSTrafficAI.brake 0.9", "wait 0.1");
        // With brake 0.9 above throttle 0.8 the difference would be negative, but Speed is
        // expected to be exactly 0.
        Assert.Equal(0f, animator.GetFloat("Speed"));
    }

    [Fact]
    public void AntiRollBarPushesTheWheelsApartByTheirCompressionDifference()
    {
        Play.Start("set TSAntiRollBar.wheel1 TSSimpleCar_Wheel.compression 0.3", "set TSAntiRollBar.wheel2 TSSimpleCar_Wheel.compression 0.1", "wait 0.04");
        // The two compressions differ by 0.2, and the bar pushes with equal force and opposite
        // sign on each wheel: +1200 on the more compressed wheel and −1200 on the other.
        Assert.Equal(1200f, Play.Get<TSSimpleCar_Wheel>("TSAntiRollBar.wheel1").AntiRollBarForce, 2);
        Assert.Equal(-1200f, Play.Get<TSSimpleCar_Wheel>("TSAntiRollBar.wheel2").AntiRollBarForce, 2);
    }

    [Fact]
    public void FarCarLosesControllerSyncAndWheelsAndANearOneGetsThemBack()
    {
        // Online mode is clicked before the spawn. Moving the car to z = 500 puts it far from the
        // viewer, and there the controller, the network sync and the wheel colliders are switched
        // off.
        Play.Start("click MAIN Online", "click RCCCanvasGame SpawnOffline", "wait 0.1", "set Gazel(Clone) Transform.position 0,0,500", "wait 0.1");
        GameObject car = Play.Object("Gazel(Clone)");
        Assert.False(car.GetComponent<RCC_CarControllerV3>().enabled);
        Assert.False(car.GetComponent<RCC_PhotonNetwork>().enabled);
        Assert.False(Play.Shown("Gazel.wheelcolliders"));

        // Bringing the car back to z = 5 must turn all three on again within a short wait.
        Play.Run("set Gazel(Clone) Transform.position 0,0,5", "wait 0.1");
        Assert.True(car.GetComponent<RCC_CarControllerV3>().enabled && car.GetComponent<RCC_PhotonNetwork>().enabled);
        Assert.True(Play.Shown("Gazel.wheelcolliders"));

        // Offline the car keeps all of it: SkriptCar switches LOD off.
        Play.Start("click RCCCanvasGame SpawnOffline", "wait 0.1", "set Gazel(Clone) Transform.position 0,0,500", "wait 0.1");
        Assert.True(Play.Get<RCC_CarControllerV3>("Gazel(Clone)").enabled);
    }

    [Fact]
    public void JoystickTurnsAndZoomsTheOrbitWithinItsDistances()
    {
        Play.Start("click RCCCanvasGame SpawnOffline", "click RCCCameraOrbit SetActive true", "touch 300 200", "wait 0.2");
        RCCCameraOrbit orbit = Play.Get<RCCCameraOrbit>("RCCCameraOrbit");
        // A touch at (300, 200) on the left joystick gives a pitch of 40, and the orbit sits 3
        // units from the car.
        Assert.Equal(40f, orbit._rotX);
        Assert.True(Play.Shown("RCCCameraOrbit.panels"));
        Vector3 car = Play.Object("Gazel(Clone)").transform.position;
        Assert.Equal(3f, Vector3.Distance(orbit.transform.position, car), 3);

        Play.Run("touch 200 300", "wait 2");
        // Holding the joystick down for 2 s zooms out as far as the distance is allowed, 20;
        // holding it up zooms in to the lowest distance, 3.
        Assert.Equal(20f, orbit.distance);
        Play.Run("touch 200 100", "wait 2", "touch off", "wait 0.1");
        Assert.Equal(3f, orbit.distance);
        // Once the touch is released the joystick input must go back to zero.
        Assert.Equal(Vector3.zero, orbit.control);

        Play.Run("touch 900 200", "wait 0.04");
        // A touch at x = 900 is on the other side of the screen and feeds the wall-clip camera a
        // sideways input of (1, 0, 0).
        Assert.Equal(new Vector3(1, 0, 0), Play.Get<RCC_ProtectCameraFromWallClip>("RCC_ProtectCameraFromWallClip").control);
        Play.Run("touch off", "set RCCCameraOrbit RCCCameraOrbit.centr 0,90,0", "click RCCCameraOrbit Camcentr", "click RCCCameraOrbit SetActive false");
        // Camcentr points the camera along centr, here a yaw of 90, and turning the orbit off
        // hides panels2.
        Assert.Equal(90f, Play.Object("RCCCameraOrbit.m_Cam").transform.eulerAngles.y, 3);
        Assert.False(Play.Shown("RCCCameraOrbit.panels2"));
    }

    [Fact]
    public void DashboardLampsFollowTheInputs()
    {
        Play.Start("set RCC_UIDashboardDisplay3D RCC_DashboardInputs.Park true", "set RCC_UIDashboardDisplay3D RCC_DashboardInputs.Headlights true",
            "set RCC_UIDashboardDisplay3D RCC_DashboardInputs.indicators All", "wait 0.1");
        RCC_UIDashboardDisplay3D lamps = Play.Get<RCC_UIDashboardDisplay3D>("RCC_UIDashboardDisplay3D");
        // Each lamp has its own colour when on; WarB stays black while WarBenz is false, and
        // indicators All lights both sides green.
        Assert.Equal(Color.red, lamps.Park.color);
        Assert.Equal(Color.blue, lamps.Headlights.color);
        Assert.Equal(Color.black, lamps.WarB.color);
        Assert.Equal(Color.green, lamps.leftIndicator.color);
        Assert.Equal(Color.green, lamps.rightIndicator.color);

        Play.Run("set RCC_UIDashboardDisplay3D RCC_DashboardInputs.indicators Right", "set RCC_UIDashboardDisplay3D RCC_DashboardInputs.WarBenz true", "wait 0.1");
        // Switching to Right turns the left lamp black, and setting WarBenz makes WarB red.
        Assert.Equal(Color.black, lamps.leftIndicator.color);
        Assert.Equal(Color.red, lamps.WarB.color);
    }

    [Fact]
    public void TextsComeInTheSystemLanguageOrAsTheirKey()
    {
        CultureInfo culture = CultureInfo.CurrentUICulture;
        try
        {
            // ru-RU makes the texts come out in Russian; the UI culture is put back in finally so
            // later tests do not run under it.
            CultureInfo.CurrentUICulture = new CultureInfo("ru-RU");
            // The shipped file sits four directories above dataPath in src/Resources. Copying it
            // over the game's copy each run means the keys appended by generateKeys do not pile up
            // between runs.
            string shipped = Path.Combine(Application.dataPath, "..", "..", "..", "..", "src", "Resources", "Localization.txt");
            string file = Path.Combine(Application.dataPath, "Resources", "Localization.txt");
            File.Copy(shipped, file, true);
            Play.Start("click LocalizationUI generateKeys");
            Assert.Equal("Играть", Play.Get<Text>("Play").text);
            Assert.Equal("Выход", Play.Get<TextMesh>("Exit").text);
            // Trailer has no entry in the file, so its key is shown as it is.
            Assert.Equal("Trailer", Play.Get<Text>("Trailer").text);
            // generateKeys appends the missing key as a line with empty fields, "Trailer;;", to
            // the end of the file.
            Assert.Equal(File.ReadAllText(shipped) + "Trailer;;\n", File.ReadAllText(file));
        }
        finally
        {
            CultureInfo.CurrentUICulture = culture;
        }
    }

    [Fact]
    public void ScreenHelpersCloseRemoveFaceAndScroll()
    {
        Play.Start("wait 1");
        Assert.NotNull(Play.Object("FadePanel(Clone)"));
        // The fade panel is created as a child of pivotUI.
        Assert.Same(Play.Object("SpawnUIPrefab.pivotUI").transform, Play.Object("FadePanel(Clone)").transform.parent);
        Assert.True(Play.Shown("OknoActive.okno"));
        Assert.NotNull(Play.Object("DestroyGameObject"));

        // 2.1 s more, 3.1 s in all, is long enough for the timed helpers to act. OknoActive is
        // destroyed while OknoActive1 only hides its window, and the fade panel, Zatuhpanel and
        // DestroyGameObject are gone.
        Play.Run("wait 2.1");
        Assert.False(Play.Shown("OknoActive.okno") || Play.Shown("OknoActive1.okno"));
        Assert.Null(Play.Object("OknoActive"));
        Assert.NotNull(Play.Object("OknoActive1"));
        Assert.Null(Play.Object("Zatuhpanel"));
        Assert.Null(Play.Object("FadePanel(Clone)"));
        Assert.Null(Play.Object("DestroyGameObject"));

        // The texture offset is expected to equal Time.time, so it scrolls one unit per second
        // along x.
        Assert.Equal(Time.time, Play.Get<Renderer>("ScrollingUVs").sharedMaterials[0].GetTextureOffset("_MainTex").x, 3);
        Assert.StartsWith("zagruzphon.tex[", Play.Get<RawImage>("zagruzphon.ri").texture.name);
        // The name faces the camera: its forward points away from it.
        Vector3 toCamera = (Play.Object("MainCamera").transform.position - Play.Object("NickPlayer.nameCanvas").transform.position).normalized;
        Vector3 forward = Play.Object("NickPlayer.nameCanvas").transform.forward;
        // The dot product of the unit vector toward the camera and the canvas forward is −1 when
        // they point in exactly opposite directions.
        Assert.Equal(-1f, toCamera.x * forward.x + toCamera.y * forward.y + toCamera.z * forward.z, 3);

        Play.Run("click Fonar SetActive false");
        Assert.False(Play.Shown("Fonar.fonar"));
        // CollOff stores 1 under green in PlayerPrefs.
        Play.Run("click Fonar SetActive true", "click CollisionOnOff CollOff");
        Assert.True(Play.Shown("Fonar.fonar"));
        Assert.Equal(1, PlayerPrefs.GetInt("green"));
    }
}
