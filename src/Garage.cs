/*
 * Runs a touch-driven upgrade shop for ten engine parts and keeps all of its progress in
 * PlayerPrefs. Start lays the part icons out in a three-column grid and parks the Install, Price
 * and Stage labels off-screen at viewport x 100. Each Update picks one selected part from Began
 * touches on the icons, reads that part's stage key, shows the next stage's price and writes that
 * stage's torque gain to the Upgrade key. An Ended touch over Install, when Money covers the
 * price, pays the price, adds to Torque and to nine rpm keys, and raises the stage key, up to 3.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Garage : MonoBehaviour
{
    /// <summary>
    /// Acts as the buy button: Update hit-tests it against Ended touches and switches its text
    /// between INSTALL and MAX. Start and Update use it with no null check, so it must be assigned
    /// before the scene runs.
    /// </summary>
    public GUIText Install;
    /// <summary>
    /// Shows the cost of the next stage, such as "1400$". A maxed part moves it to x 100 to hide
    /// it, and selecting any part moves it back to x 0.
    /// </summary>
    public GUIText Price;
    /// <summary>
    /// Shows the stage that Install would buy, or STAGE 3 once the selected part is maxed; it is
    /// not hidden at max.
    /// </summary>
    public GUIText Stage;
    /// <summary>
    /// Rewritten on every frame from the Money key; Start sets its pixel offset from the screen
    /// size read at that moment.
    /// </summary>
    public GUIText CashText;
    /// <summary>
    /// Tap targets for the ten parts: a Began touch inside one of them selects that part. Block,
    /// Piston, Trans and Muffler form the first grid column at pixel x 10, from top to bottom.
    /// </summary>
    public GUITexture Block;
    public GUITexture Piston;
    public GUITexture Trans;
    public GUITexture Muffler;
    /// <summary>
    /// Head, ExhaustHeader, Turbo and Air form the second grid column at pixel x 140, in the same
    /// four rows as the first column.
    /// </summary>
    public GUITexture Head;
    public GUITexture ExhaustHeader;
    public GUITexture Turbo;
    public GUITexture Air;
    /// <summary>
    /// Camshaft and Spark form the short third column at pixel x 270, using only the top two rows.
    /// </summary>
    public GUITexture Camshaft;
    public GUITexture Spark;
    /// <summary>
    /// Selection flags, one per part, all false until the first tap. Each icon handler in Update
    /// sets its own flag true and the other nine false, and the part blocks later in Update read
    /// them to decide whose shop runs.
    /// </summary>
    public bool BlockBool = false;
    public bool PistonBool = false;
    public bool TransBool = false;
    public bool MufflerBool = false;
    public bool HeadBool = false;
    public bool ExhaustHeaderBool = false;
    public bool TurboBool = false;
    public bool AirBool = false;
    public bool CamshaftBool = false;
    public bool SparkBool = false;
    /// <summary>
    /// Runs once when the component starts. It clears the Upgrade preview and places every label
    /// and icon from Screen.width and Screen.height as read here, so the layout is fixed to the
    /// screen size at that moment.
    /// </summary>
    public virtual void Start()
    {
        // Zero means no stage is being previewed; it stays zero until a part is selected in
        // Update, which writes the pending stage's torque gain here.
        PlayerPrefs.SetInt("Upgrade", 0);
        // Starts the button as INSTALL; Update overwrites this text on every frame in which a part
        // is selected.
        Install.text = "INSTALL";
        float toX;
        int toY;
        float toX1;
        int toY1;
        float toX2;
        int toY2;
        float toX3;
        int toY3;
        float toX4;
        int toY4;
        float toX5;
        int toY5;
        float toX6;
        int toY6;
        float toX7;
        int toY7;
        float toX8;
        int toY8;
        float toX9;
        int toY9;
        float toX10;
        int toY10;
        float toX11;
        int toY11;
        float toX12;
        int toY12;
        float toX13;
        int toY14;
        float toX15;
        float toX16;
        float toX17;
        // Install's pixel offset sits 40 pixels in from the screen width and 10 pixels up; on a
        // 1280-pixel-wide screen this gives offset (1240, 10).
        toY = 10;
        toX = Screen.width - 40;
        Install.pixelOffset = new Vector2(toX, toY);
        // Stage uses the same x as Install and sits 70 pixels higher, at y 80 against Install's
        // 10.
        toY1 = 80;
        toX1 = Screen.width - 40;
        Stage.pixelOffset = new Vector2(toX1, toY1);
        // Price shares Install's row at y 10 but sits 230 pixels in from the width, so on a
        // 1280-pixel-wide screen its offset is (1050, 10), to the left of the button.
        toY2 = 10;
        toX2 = Screen.width - 230;
        Price.pixelOffset = new Vector2(toX2, toY2);
        // Grid rows are 100 pixels apart, measured down from the screen height. On an
        // 800-pixel-tall screen Block's corner lands at y 620, Piston at 520, Trans at 420 and
        // Muffler at 320.
        toY3 = Screen.height - 180;
        toX3 = 10;
        // Only the inset's corner changes; the width and height are read back from the current
        // inset, so each icon keeps its own size.
        Block.pixelInset = new Rect(toX3, toY3, Block.pixelInset.width, Block.pixelInset.height);
        toY4 = Screen.height - 280;
        toX4 = 10;
        Piston.pixelInset = new Rect(toX4, toY4, Piston.pixelInset.width, Piston.pixelInset.height);
        toY5 = Screen.height - 380;
        toX5 = 10;
        Trans.pixelInset = new Rect(toX5, toY5, Trans.pixelInset.width, Trans.pixelInset.height);
        toY6 = Screen.height - 480;
        toX6 = 10;
        Muffler.pixelInset = new Rect(toX6, toY6, Muffler.pixelInset.width, Muffler.pixelInset.height);
        // Second column: the same four row heights as the first column, shifted 130 pixels to the
        // right.
        toY7 = Screen.height - 180;
        toX7 = 140;
        Head.pixelInset = new Rect(toX7, toY7, Head.pixelInset.width, Head.pixelInset.height);
        toY8 = Screen.height - 280;
        toX8 = 140;
        ExhaustHeader.pixelInset = new Rect(toX8, toY8, ExhaustHeader.pixelInset.width, ExhaustHeader.pixelInset.height
        );
        toY9 = Screen.height - 380;
        toX9 = 140;
        Turbo.pixelInset = new Rect(toX9, toY9, Turbo.pixelInset.width, Turbo.pixelInset.height);
        toY10 = Screen.height - 480;
        toX10 = 140;
        Air.pixelInset = new Rect(toX10, toY10, Air.pixelInset.width, Air.pixelInset.height);
        // Third column: only the top two row heights are used.
        toY11 = Screen.height - 180;
        toX11 = 270;
        Camshaft.pixelInset = new Rect(toX11, toY11, Camshaft.pixelInset.width, Camshaft.pixelInset.height);
        toY12 = Screen.height - 280;
        toX12 = 270;
        Spark.pixelInset = new Rect(toX12, toY12, Spark.pixelInset.width, Spark.pixelInset.height);
        // CashText is moved in two steps, and each step copies the other coordinate from the
        // current offset, so the end result is (Screen.width - 10, Screen.height - 100), for
        // example (1270, 700) on a 1280 by 800 screen.
        toX13 = Screen.width - 10;
        CashText.pixelOffset = new Vector2(toX13, CashText.pixelOffset.y);
        toY14 = Screen.height - 100;
        CashText.pixelOffset = new Vector2(CashText.pixelOffset.x, toY14);
        // GUI element positions are in 0 to 1 viewport units, so x 100 puts the three shop labels
        // far past the right edge. Nothing shows until a part is selected and Update moves them to
        // x 0.
        toX15 = 100;
        Install.transform.position = new Vector3(toX15, Install.transform.position.y, Install.transform.position.z)
            ;
        toX16 = 100;
        Price.transform.position = new Vector3(toX16, Price.transform.position.y, Price.transform.position.z);
        toX17 = 100;
        Stage.transform.position = new Vector3(toX17, Stage.transform.position.y, Stage.transform.position.z);
    }
    /// <summary>
    /// Runs every frame, so each tap is seen once. It first resolves which part was tapped. It then
    /// shows and handles the purchase for that part, and finally refreshes the cash label.
    /// </summary>
    public virtual void Update()
    {
        float toX81;
        float toX82;
        float toX83;
        float toX84;
        float toX85;
        float toX86;
        float toX87;
        float toX88;
        float toX89;
        float toX90;
        float toX91;
        float toX92;
        float toX93;
        float toX94;
        float toX95;
        float toX96;
        float toX97;
        float toX98;
        float toX99;
        float toX100;
        float toX101;
        float toX102;
        float toX103;
        float toX104;
        float toX105;
        float toX106;
        float toX107;
        float toX108;
        float toX109;
        float toX110;
        float toX111;
        float toX112;
        float toX113;
        float toX114;
        float toX115;
        float toX116;
        float toX117;
        float toX118;
        float toX119;
        float toX120;
        float toX121;
        float toX122;
        float toX123;
        float toX124;
        float toX125;
        float toX126;
        float toX127;
        float toX128;
        float toX129;
        float toX130;
        float toX131;
        float toX132;
        float toX133;
        float toX134;
        float toX135;
        float toX136;
        float toX137;
        float toX138;
        float toX139;
        float toX140;
        float toX141;
        float toX142;
        float toX143;
        float toX144;
        float toX145;
        float toX146;
        float toX147;
        float toX148;
        float toX149;
        float toX150;
        // Selection reacts only to a touch's Began phase over the icon. If two icons are touched
        // in the same frame, the one checked later in this sequence wins.
        foreach (Touch touch in Input.touches)
        {
            // The Began phase occurs only on the frame a finger lands, so keeping a finger on the
            // icon does not repeat the selection. HitTest compares the touch's pixel position with
            // the icon's on-screen rectangle.
            if ((touch.phase == TouchPhase.Began && Block.HitTest(touch.position)))
            {
                // Writing all ten flags leaves exactly one part selected after this tap, so only
                // one of the part blocks below runs its shop.
                BlockBool = true;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        // Each icon gets its own full pass over Input.touches: a frame with three touches makes
        // thirty phase checks, and HitTest is called only for touches in the Began phase because
        // of the short-circuit &&.
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Piston.HitTest(touch.position)))
            {
                // Clearing BlockBool here is what lets a Piston tap replace a Block selection made
                // in an earlier frame.
                BlockBool = false;
                PistonBool = true;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Trans.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = true;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Muffler.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = true;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Head.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = true;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && ExhaustHeader.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = true;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Turbo.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = true;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Air.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = true;
                CamshaftBool = false;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Camshaft.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = true;
                SparkBool = false;
            }
        }
        foreach (Touch touch in Input.touches)
        {
            if ((touch.phase == TouchPhase.Began && Spark.HitTest(touch.position)))
            {
                BlockBool = false;
                PistonBool = false;
                TransBool = false;
                MufflerBool = false;
                HeadBool = false;
                ExhaustHeaderBool = false;
                TurboBool = false;
                AirBool = false;
                CamshaftBool = false;
                SparkBool = true;
            }
        }
        // Block shop. Moving the three labels to x 0 on every frame brings them on-screen from the
        // x 100 they were parked at, and undoes the hiding of Price left by a maxed part. The
        // stage checks below are separate ifs in ascending order, so after a purchase the next
        // stage's check runs in the same frame and the labels show the new stage at once.
        if (BlockBool)
        {
            toX81 = 0;
            Install.transform.position = new Vector3(toX81, Install.transform.position.y, Install.transform.position.z)
                ;
            toX82 = 0;
            Price.transform.position = new Vector3(toX82, Price.transform.position.y, Price.transform.position.z);
            toX83 = 0;
            Stage.transform.position = new Vector3(toX83, Stage.transform.position.y, Stage.transform.position.z);
            // A save with no BlockStage key also lands here, because PlayerPrefs.GetInt returns 0
            // for a missing key.
            if ((PlayerPrefs.GetInt("BlockStage") == 0))
            {
                // Upgrade is set to the same 15 that this stage's purchase adds to Torque. Every
                // stage branch in this method keeps Upgrade equal to its torque gain, and every
                // maxed branch sets it to 0.
                PlayerPrefs.SetInt("Upgrade", 15);
                Stage.text = "STAGE 1";
                Price.text = "1400$";
                // Set again on every frame, so the MAX left on the button by a previously selected
                // maxed part is replaced.
                Install.text = "INSTALL";
                // With less than 1400 Money the price still shows but touches on Install are
                // ignored; with exactly 1400 the purchase goes through and leaves 0, so this path
                // never takes Money below zero from a non-negative balance.
                if ((PlayerPrefs.GetInt("Money") >= 1400))
                {
                    // Every current touch is checked, and a purchase needs the Ended phase, so it
                    // happens when a finger lifts over Install, wherever that touch began.
                    foreach (Touch touch in Input.touches)
                    {
                        // Once one matching touch has bought the stage, the button is moved to x
                        // 100 below, so a second finger lifting in the same frame misses it and
                        // cannot buy the stage twice.
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            // Torque and Money are each read and written back in place; for
                            // example Torque 100 becomes 115.
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 15));
                            // Example: Money 2000 becomes 600, which then fails the 2000 check of
                            // the stage-1 branch run later in this frame.
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1400));
                            // With BlockStage now 1, the next check in this frame matches and
                            // updates the labels to STAGE 2 and 2000$.
                            PlayerPrefs.SetInt("BlockStage", 1);
                            // The nine keys rpm1000 through rpm9000 each receive their own bonus;
                            // this stage adds 5, 15, 20, 25, 15, 12, 5, 5 and 5, peaking at
                            // rpm4000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 5));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 15));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 20));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 25));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 15));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 12));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 5));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 5));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 5));
                            // Install is moved back off-screen and the preview is cleared. The
                            // next frame's branch for the new stage puts it back at x = 0 while the
                            // part is still selected.
                            toX84 = 100;
                            Install.transform.position = new Vector3(toX84, Install.transform.position.y, Install.transform.position.
                                z);
                            // In the same frame the stage-1 check below writes 31 over this 0,
                            // since BlockStage is now 1.
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Block stage 2 costs 2000 and adds 31 torque. A player starting with 3400 can buy
            // stage 1 and then stage 2 with two taps and end at 0.
            if ((PlayerPrefs.GetInt("BlockStage") == 1))
            {
                // Preview of 31, matching the Torque added below.
                PlayerPrefs.SetInt("Upgrade", 31);
                Stage.text = "STAGE 2";
                Price.text = "2000$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 2000))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 31));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 2000));
                            PlayerPrefs.SetInt("BlockStage", 2);
                            // Block stage 2 bonuses: 10, 20, 25, 30, 20, 15, 10, 5 and 5 from
                            // rpm1000 to rpm9000, again highest at rpm4000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 10));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 20));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 25));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 30));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 20));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 15));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 10));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 5));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 5));
                            toX85 = 100;
                            Install.transform.position = new Vector3(toX85, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Last block stage you can buy: 2600 for 55 torque. All three block stages together
            // cost 6000 and add 101 torque.
            if ((PlayerPrefs.GetInt("BlockStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 55);
                Stage.text = "STAGE 3";
                Price.text = "2600$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 2600))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 55));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 2600));
                            // 3 is the top block stage; no branch in this method buys beyond it,
                            // and the check below turns the button into MAX.
                            PlayerPrefs.SetInt("BlockStage", 3);
                            // Block stage 3 bonuses: 15, 30, 35, 40, 30, 25, 15, 10 and 5.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 15));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 30));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 35));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 40));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 30));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 25));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 15));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 10));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 5));
                            toX86 = 100;
                            Install.transform.position = new Vector3(toX86, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed state: the button reads MAX and this branch has no purchase loop, so Ended
            // touches over it change nothing. Price moves to x 100 and stays hidden until a part
            // is selected again, while Stage stays visible as STAGE 3.
            if ((PlayerPrefs.GetInt("BlockStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX87 = 100;
                Price.transform.position = new Vector3(toX87, Price.transform.position.y, Price.transform.position.z);
                // Zero tells that the selected part has no pending torque gain; this runs on every
                // frame in which the maxed block stays selected.
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Piston shop, the same pattern over the PistonStage key: labels brought to x 0, then
        // stage checks in ascending order. Its stages cost 1200, 1600 and 2000 (4800 in total) and
        // add 10, 24 and 30 torque (64 in total).
        if (PistonBool)
        {
            toX88 = 0;
            Install.transform.position = new Vector3(toX88, Install.transform.position.y, Install.transform.position.z)
                ;
            toX89 = 0;
            Price.transform.position = new Vector3(toX89, Price.transform.position.y, Price.transform.position.z);
            toX90 = 0;
            Stage.transform.position = new Vector3(toX90, Stage.transform.position.y, Stage.transform.position.z);
            // Stage 0 also covers a missing PistonStage key, since GetInt returns 0 for it.
            if ((PlayerPrefs.GetInt("PistonStage") == 0))
            {
                PlayerPrefs.SetInt("Upgrade", 10);
                Stage.text = "STAGE 1";
                Price.text = "1200$";
                Install.text = "INSTALL";
                // Example: with Money 1250 the purchase leaves 50; with 1199 the tap is ignored
                // and the 1200$ price stays on screen.
                if ((PlayerPrefs.GetInt("Money") >= 1200))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 10));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1200));
                            PlayerPrefs.SetInt("PistonStage", 1);
                            // Adding 0 leaves rpm1000 at its value, but the key is still written
                            // back, so a missing key is stored as 0 afterwards.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Piston stage 1 bonuses grow with rpm: 0, 2, 2, 3, 5, 10, 12, 15 and
                            // 15.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 2));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 2));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 3));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 12));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 15));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 15));
                            toX91 = 100;
                            Install.transform.position = new Vector3(toX91, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Piston stage 2: 1600 for 24 torque. After stage 1 the player needs at least 1600
            // left for this check to allow the purchase.
            if ((PlayerPrefs.GetInt("PistonStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 24);
                Stage.text = "STAGE 2";
                Price.text = "1600$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1600))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 24));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1600));
                            PlayerPrefs.SetInt("PistonStage", 2);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Piston stage 2 bonuses: 0, 5, 5, 5, 5, 10, 20, 15 and 15, largest at
                            // rpm7000.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 20));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 15));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 15));
                            toX92 = 100;
                            Install.transform.position = new Vector3(toX92, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Piston stage 3: 2000 for 30 torque, the most expensive piston stage.
            if ((PlayerPrefs.GetInt("PistonStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 30);
                Stage.text = "STAGE 3";
                Price.text = "2000$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 2000))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 30));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 2000));
                            PlayerPrefs.SetInt("PistonStage", 3);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Piston stage 3 bonuses match stage 2 except at rpm9000, which gets
                            // 10 instead of 15.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 20));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 15));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 10));
                            toX93 = 100;
                            Install.transform.position = new Vector3(toX93, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed piston: MAX on the button, Price hidden, Upgrade cleared; switching to a part
            // that is not maxed restores Price through that part's x 0 move.
            if ((PlayerPrefs.GetInt("PistonStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX94 = 100;
                Price.transform.position = new Vector3(toX94, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Transmission shop over the TransStage key. Its stages cost 500, 1000 and 1300 (2800 in
        // total) and add 5, 7 and 10 torque (22 in total), the smallest torque gains of any part
        // except spark.
        if (TransBool)
        {
            toX95 = 0;
            Install.transform.position = new Vector3(toX95, Install.transform.position.y, Install.transform.position.z)
                ;
            toX96 = 0;
            Price.transform.position = new Vector3(toX96, Price.transform.position.y, Price.transform.position.z);
            toX97 = 0;
            Stage.transform.position = new Vector3(toX97, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("TransStage") == 0))
            {
                // Preview of 5, the gain added to Torque below.
                PlayerPrefs.SetInt("Upgrade", 5);
                Stage.text = "STAGE 1";
                Price.text = "500$";
                Install.text = "INSTALL";
                // Example: Money 500 buys stage 1 and leaves 0; the stage-1 check later in this
                // frame then fails its 1000 test.
                if ((PlayerPrefs.GetInt("Money") >= 500))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 5));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 500));
                            PlayerPrefs.SetInt("TransStage", 1);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Trans stage 1 bonuses: 0, 2, 2, 3, 5, 4, 4, 4 and 4.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 2));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 2));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 3));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 4));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 4));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 4));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 4));
                            toX98 = 100;
                            Install.transform.position = new Vector3(toX98, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Trans stage 2: 1000 for 7 torque.
            if ((PlayerPrefs.GetInt("TransStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 7);
                Stage.text = "STAGE 2";
                Price.text = "1000$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1000))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 7));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1000));
                            PlayerPrefs.SetInt("TransStage", 2);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Trans stage 2 bonuses: 0 at rpm1000, 5 from rpm2000 to rpm5000, then
                            // 4 up to rpm9000.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 4));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 4));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 4));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 4));
                            toX99 = 100;
                            Install.transform.position = new Vector3(toX99, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Trans stage 3: 1300 for 10 torque; a player with 2800 can buy all three trans stages
            // with three taps.
            if ((PlayerPrefs.GetInt("TransStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 10);
                Stage.text = "STAGE 3";
                Price.text = "1300$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1300))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 10));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1300));
                            PlayerPrefs.SetInt("TransStage", 3);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Trans stage 3 bonuses: 0, then 5 from rpm2000 to rpm6000, then 4 up
                            // to rpm9000.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 5));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 4));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 4));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 4));
                            toX100 = 100;
                            Install.transform.position = new Vector3(toX100, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed transmission: same MAX handling as the other parts, with Upgrade held at 0
            // while it stays selected.
            if ((PlayerPrefs.GetInt("TransStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX101 = 100;
                Price.transform.position = new Vector3(toX101, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Muffler shop over the MufflerStage key. Its stages cost 700, 1100 and 1300 (3100 in
        // total) and add 12, 15 and 17 torque (44 in total).
        if (MufflerBool)
        {
            toX102 = 0;
            Install.transform.position = new Vector3(toX102, Install.transform.position.y, Install.transform.position.z)
                ;
            toX103 = 0;
            Price.transform.position = new Vector3(toX103, Price.transform.position.y, Price.transform.position.z);
            toX104 = 0;
            Stage.transform.position = new Vector3(toX104, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("MufflerStage") == 0))
            {
                // Preview of 12, matching the muffler stage 1 Torque gain.
                PlayerPrefs.SetInt("Upgrade", 12);
                Stage.text = "STAGE 1";
                Price.text = "700$";
                Install.text = "INSTALL";
                // Example: Money 1000 buys stage 1 and leaves 300, short of the 1100 the next
                // stage needs.
                if ((PlayerPrefs.GetInt("Money") >= 700))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 12));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 700));
                            PlayerPrefs.SetInt("MufflerStage", 1);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Muffler stage 1 bonuses peak in the middle range: 0, 5, 6, 6, 7, 4,
                            // 3, 2 and 1.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 6));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 6));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 7));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 4));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 3));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 2));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 1));
                            toX105 = 100;
                            Install.transform.position = new Vector3(toX105, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Muffler stage 2: 1100 for 15 torque.
            if ((PlayerPrefs.GetInt("MufflerStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 15);
                Stage.text = "STAGE 2";
                Price.text = "1100$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1100))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 15));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1100));
                            PlayerPrefs.SetInt("MufflerStage", 2);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Muffler stage 2 bonuses: 0, 5, 5, 5, 5, 3, 2, 1 and 0, so rpm9000 is
                            // written back unchanged.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 3));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 2));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 1));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 0));
                            toX106 = 100;
                            Install.transform.position = new Vector3(toX106, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Muffler stage 3: 1300 for 17 torque.
            if ((PlayerPrefs.GetInt("MufflerStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 17);
                Stage.text = "STAGE 3";
                Price.text = "1300$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1300))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 17));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1300));
                            PlayerPrefs.SetInt("MufflerStage", 3);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Muffler stage 3 bonuses: 0, 5, 5, 5, 4, 5, 3, 1 and 0.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 4));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 5));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 3));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 1));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 0));
                            toX107 = 100;
                            Install.transform.position = new Vector3(toX107, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed muffler: MAX text, hidden Price and Upgrade 0, the same as for every other
            // part.
            if ((PlayerPrefs.GetInt("MufflerStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX108 = 100;
                Price.transform.position = new Vector3(toX108, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Cylinder head shop over the HeadStage key. Its stages cost 900, 1700 and 2300 (4900 in
        // total) and add 16, 23 and 35 torque (74 in total); every head stage leaves rpm1000 to
        // rpm4000 unchanged.
        if (HeadBool)
        {
            toX109 = 0;
            Install.transform.position = new Vector3(toX109, Install.transform.position.y, Install.transform.position.z)
                ;
            toX110 = 0;
            Price.transform.position = new Vector3(toX110, Price.transform.position.y, Price.transform.position.z);
            toX111 = 0;
            Stage.transform.position = new Vector3(toX111, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("HeadStage") == 0))
            {
                // Preview of 16, the head stage 1 torque gain.
                PlayerPrefs.SetInt("Upgrade", 16);
                Stage.text = "STAGE 1";
                Price.text = "900$";
                Install.text = "INSTALL";
                // Example: Money 900 buys the stage exactly and leaves 0.
                if ((PlayerPrefs.GetInt("Money") >= 900))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 16));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 900));
                            PlayerPrefs.SetInt("HeadStage", 1);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            // Zero bonuses at low rpm: only rpm5000 and above grow, by 5, 8, 10,
                            // 15 and 16 in this stage.
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 0));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 0));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 0));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 8));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 10));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 15));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 16));
                            toX112 = 100;
                            Install.transform.position = new Vector3(toX112, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Head stage 2: 1700 for 23 torque.
            if ((PlayerPrefs.GetInt("HeadStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 23);
                Stage.text = "STAGE 2";
                Price.text = "1700$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1700))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 23));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1700));
                            PlayerPrefs.SetInt("HeadStage", 2);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 0));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 0));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 0));
                            // Head stage 2 raises only rpm5000 to rpm9000, by 5, 9, 15, 20 and 23.
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 9));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 15));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 20));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 23));
                            toX113 = 100;
                            Install.transform.position = new Vector3(toX113, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Head stage 3: 2300 for 35 torque, the largest head step.
            if ((PlayerPrefs.GetInt("HeadStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 35);
                Stage.text = "STAGE 3";
                Price.text = "2300$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 2300))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 35));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 2300));
                            PlayerPrefs.SetInt("HeadStage", 3);
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 0));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 0));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 0));
                            // Head stage 3 raises only rpm5000 to rpm9000, by 6, 10, 15, 30 and
                            // 25, highest at rpm8000.
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 6));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 15));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 30));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 25));
                            toX114 = 100;
                            Install.transform.position = new Vector3(toX114, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed head: MAX handling as above; the hidden Price returns once a part that is not
            // maxed is selected.
            if ((PlayerPrefs.GetInt("HeadStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX115 = 100;
                Price.transform.position = new Vector3(toX115, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Exhaust header shop over the ExhaustHeaderStage key. Its stages cost 400, 600 and 1200
        // (2200 in total) and add 10, 14 and 20 torque (44 in total, like the muffler at a lower
        // total cost).
        if (ExhaustHeaderBool)
        {
            toX116 = 0;
            Install.transform.position = new Vector3(toX116, Install.transform.position.y, Install.transform.position.z)
                ;
            toX117 = 0;
            Price.transform.position = new Vector3(toX117, Price.transform.position.y, Price.transform.position.z);
            toX118 = 0;
            Stage.transform.position = new Vector3(toX118, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("ExhaustHeaderStage") == 0))
            {
                // Preview of 10, matching the header stage 1 torque gain.
                PlayerPrefs.SetInt("Upgrade", 10);
                Stage.text = "STAGE 1";
                Price.text = "400$";
                Install.text = "INSTALL";
                // Example: Money 1000 buys stage 1 and leaves 600, exactly enough for stage 2,
                // which the same frame's next check then shows as affordable.
                if ((PlayerPrefs.GetInt("Money") >= 400))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 10));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 400));
                            PlayerPrefs.SetInt("ExhaustHeaderStage", 1);
                            // Header bonuses fall as rpm rises, the reverse of the head: 10, 8, 8,
                            // 5, 4, 3, 2, 1 and 0 in this stage.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 10));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 8));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 8));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 4));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 3));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 2));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 1));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 0));
                            toX119 = 100;
                            Install.transform.position = new Vector3(toX119, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Header stage 2: 600 for 14 torque.
            if ((PlayerPrefs.GetInt("ExhaustHeaderStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 14);
                Stage.text = "STAGE 2";
                Price.text = "600$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 600))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 14));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 600));
                            PlayerPrefs.SetInt("ExhaustHeaderStage", 2);
                            // Header stage 2 bonuses: 14, 10, 8, 8, 5, 3, 1, 1 and 1.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 14));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 10));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 8));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 8));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 5));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 3));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 1));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 1));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 1));
                            toX120 = 100;
                            Install.transform.position = new Vector3(toX120, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Header stage 3: 1200 for 20 torque.
            if ((PlayerPrefs.GetInt("ExhaustHeaderStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 20);
                Stage.text = "STAGE 3";
                Price.text = "1200$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1200))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 20));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1200));
                            PlayerPrefs.SetInt("ExhaustHeaderStage", 3);
                            // Header stage 3 bonuses: 20, 15, 12, 8, 6, then 1 for each key from
                            // rpm6000 to rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 20));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 15));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 12));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 8));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 6));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 1));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 1));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 1));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 1));
                            toX121 = 100;
                            Install.transform.position = new Vector3(toX121, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed header: MAX text, hidden Price, Upgrade 0.
            if ((PlayerPrefs.GetInt("ExhaustHeaderStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX122 = 100;
                Price.transform.position = new Vector3(toX122, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Turbo shop over the TurboStage key, the most expensive part. Its stages cost 2500, 3800
        // and 4200 (10500 in total) and add 60, 70 and 120 torque (250 in total).
        if (TurboBool)
        {
            toX123 = 0;
            Install.transform.position = new Vector3(toX123, Install.transform.position.y, Install.transform.position.z)
                ;
            toX124 = 0;
            Price.transform.position = new Vector3(toX124, Price.transform.position.y, Price.transform.position.z);
            toX125 = 0;
            Stage.transform.position = new Vector3(toX125, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("TurboStage") == 0))
            {
                // Preview of 60, matching the turbo stage 1 torque gain.
                PlayerPrefs.SetInt("Upgrade", 60);
                Stage.text = "STAGE 1";
                Price.text = "2500$";
                Install.text = "INSTALL";
                // Example: Money 3000 buys stage 1 and leaves 500, well short of the 3800 for
                // stage 2.
                if ((PlayerPrefs.GetInt("Money") >= 2500))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 60));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 2500));
                            PlayerPrefs.SetInt("TurboStage", 1);
                            // Turbo stage 1 bonuses: 10, 20, 40, then 60 from rpm4000 to rpm6000,
                            // then 40 up to rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 10));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 20));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 40));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 60));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 60));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 60));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 40));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 40));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 40));
                            toX126 = 100;
                            Install.transform.position = new Vector3(toX126, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Turbo stage 2: 3800 for 70 torque.
            if ((PlayerPrefs.GetInt("TurboStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 70);
                Stage.text = "STAGE 2";
                Price.text = "3800$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 3800))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 70));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 3800));
                            PlayerPrefs.SetInt("TurboStage", 2);
                            // Turbo stage 2 bonuses: 14, 10, 15, 20, 40, 40, 70, 80 and 70,
                            // peaking at rpm8000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 14));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 10));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 15));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 20));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 40));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 40));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 70));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 80));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 70));
                            toX127 = 100;
                            Install.transform.position = new Vector3(toX127, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Turbo stage 3: 4200 for 120 torque, the largest single gain in the shop.
            if ((PlayerPrefs.GetInt("TurboStage") == 2))
            {
                // Preview of 120, the largest Upgrade value any branch in this method writes.
                PlayerPrefs.SetInt("Upgrade", 120);
                Stage.text = "STAGE 3";
                Price.text = "4200$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 4200))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 120));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 4200));
                            PlayerPrefs.SetInt("TurboStage", 3);
                            // Turbo stage 3 bonuses: 10, 15, 16, 20, 50, 80, 90, 120 and 120.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 10));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 15));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 16));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 20));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 50));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 80));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 90));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 120));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 120));
                            toX128 = 100;
                            Install.transform.position = new Vector3(toX128, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed turbo: MAX text, hidden Price, Upgrade 0.
            if ((PlayerPrefs.GetInt("TurboStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX129 = 100;
                Price.transform.position = new Vector3(toX129, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Air intake shop over the AirStage key. Its stages cost 400, 800 and 1250 (2450 in total)
        // and add 10, 18 and 20 torque (48 in total).
        if (AirBool)
        {
            toX130 = 0;
            Install.transform.position = new Vector3(toX130, Install.transform.position.y, Install.transform.position.z)
                ;
            toX131 = 0;
            Price.transform.position = new Vector3(toX131, Price.transform.position.y, Price.transform.position.z);
            toX132 = 0;
            Stage.transform.position = new Vector3(toX132, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("AirStage") == 0))
            {
                // Preview of 10, the air stage 1 torque gain.
                PlayerPrefs.SetInt("Upgrade", 10);
                Stage.text = "STAGE 1";
                Price.text = "400$";
                Install.text = "INSTALL";
                // Example: Money 400 buys the stage and leaves 0.
                if ((PlayerPrefs.GetInt("Money") >= 400))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 10));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 400));
                            PlayerPrefs.SetInt("AirStage", 1);
                            // Air stage 1 bonuses: 5, 5, 5, 6, 7, 9, then 10 from rpm7000 to
                            // rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 5));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 5));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 6));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 7));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 9));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 10));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 10));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 10));
                            toX133 = 100;
                            Install.transform.position = new Vector3(toX133, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Air stage 2: 800 for 18 torque.
            if ((PlayerPrefs.GetInt("AirStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 18);
                Stage.text = "STAGE 2";
                Price.text = "800$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 800))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 18));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 800));
                            PlayerPrefs.SetInt("AirStage", 2);
                            // Air stage 2 bonuses: 0, 1, 2, 3, 10, 10, 18, 18 and 15.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 1));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 2));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 3));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 10));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 18));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 18));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 15));
                            toX134 = 100;
                            Install.transform.position = new Vector3(toX134, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Air stage 3: 1250 for 20 torque.
            if ((PlayerPrefs.GetInt("AirStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 20);
                Stage.text = "STAGE 3";
                Price.text = "1250$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1250))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 20));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1250));
                            PlayerPrefs.SetInt("AirStage", 3);
                            // Air stage 3 bonuses: 1, 2, 4, 5, 7, 15, 18, 20 and 17.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 1));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 2));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 4));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 7));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 15));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 18));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 20));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 17));
                            toX135 = 100;
                            Install.transform.position = new Vector3(toX135, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed air intake: MAX text, hidden Price, Upgrade 0.
            if ((PlayerPrefs.GetInt("AirStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX136 = 100;
                Price.transform.position = new Vector3(toX136, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Camshaft shop. Its progress lives under the key CamStage, unlike the other nine parts,
        // whose keys are the field's name followed by Stage. Its stages cost 760, 900 and 1620
        // (3280 in total) and add 15, 21 and 24 torque (60 in total).
        if (CamshaftBool)
        {
            toX137 = 0;
            Install.transform.position = new Vector3(toX137, Install.transform.position.y, Install.transform.position.z)
                ;
            toX138 = 0;
            Price.transform.position = new Vector3(toX138, Price.transform.position.y, Price.transform.position.z);
            toX139 = 0;
            Stage.transform.position = new Vector3(toX139, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("CamStage") == 0))
            {
                // Preview of 15, matching the camshaft stage 1 torque gain.
                PlayerPrefs.SetInt("Upgrade", 15);
                Stage.text = "STAGE 1";
                Price.text = "760$";
                Install.text = "INSTALL";
                // Example: Money 1000 buys stage 1 and leaves 240.
                if ((PlayerPrefs.GetInt("Money") >= 760))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 15));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 760));
                            PlayerPrefs.SetInt("CamStage", 1);
                            // Camshaft stage 1 bonuses: 1, 2, 3, 5, 6, 8, 8, 15 and 15.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 1));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 2));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 3));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 6));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 8));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 8));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 15));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 15));
                            toX140 = 100;
                            Install.transform.position = new Vector3(toX140, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Camshaft stage 2: 900 for 21 torque.
            if ((PlayerPrefs.GetInt("CamStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 21);
                Stage.text = "STAGE 2";
                Price.text = "900$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 900))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 21));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 900));
                            PlayerPrefs.SetInt("CamStage", 2);
                            // Camshaft stage 2 bonuses: 0, 1, 2, 3, 6, 8, 18, 20 and 21.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 1));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 2));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 3));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 6));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 8));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 18));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 20));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 21));
                            toX141 = 100;
                            Install.transform.position = new Vector3(toX141, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Camshaft stage 3: 1620 for 24 torque.
            if ((PlayerPrefs.GetInt("CamStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 24);
                Stage.text = "STAGE 3";
                Price.text = "1620$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 1620))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 24));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 1620));
                            PlayerPrefs.SetInt("CamStage", 3);
                            // Camshaft stage 3 bonuses: 1, 2, 4, 5, 7, 15, 18, 22 and 24.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 1));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 2));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 4));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 5));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 7));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 15));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 18));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 22));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 24));
                            toX142 = 100;
                            Install.transform.position = new Vector3(toX142, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed camshaft: MAX text, hidden Price, Upgrade 0.
            if ((PlayerPrefs.GetInt("CamStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX143 = 100;
                Price.transform.position = new Vector3(toX143, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Spark shop over the SparkStage key, the cheapest part. Its stages cost 180, 320 and 540
        // (1040 in total) and add 4, 6 and 10 torque (20 in total).
        if (SparkBool)
        {
            toX144 = 0;
            Install.transform.position = new Vector3(toX144, Install.transform.position.y, Install.transform.position.z)
                ;
            toX145 = 0;
            Price.transform.position = new Vector3(toX145, Price.transform.position.y, Price.transform.position.z);
            toX146 = 0;
            Stage.transform.position = new Vector3(toX146, Stage.transform.position.y, Stage.transform.position.z);
            if ((PlayerPrefs.GetInt("SparkStage") == 0))
            {
                // Preview of 4, the smallest Upgrade value any stage branch writes.
                PlayerPrefs.SetInt("Upgrade", 4);
                Stage.text = "STAGE 1";
                Price.text = "180$";
                Install.text = "INSTALL";
                // Example: Money 500 buys stage 1 and leaves 320, exactly the price of stage 2, so
                // both can be bought on consecutive taps.
                if ((PlayerPrefs.GetInt("Money") >= 180))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 4));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 180));
                            PlayerPrefs.SetInt("SparkStage", 1);
                            // Spark stage 1 bonuses: 1 at rpm1000, then 4 for each key from
                            // rpm2000 to rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 1));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 4));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 4));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 4));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 4));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 4));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 4));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 4));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 4));
                            toX147 = 100;
                            Install.transform.position = new Vector3(toX147, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Spark stage 2: 320 for 6 torque.
            if ((PlayerPrefs.GetInt("SparkStage") == 1))
            {
                PlayerPrefs.SetInt("Upgrade", 6);
                Stage.text = "STAGE 2";
                Price.text = "320$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 320))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 6));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 320));
                            PlayerPrefs.SetInt("SparkStage", 2);
                            // Spark stage 2 bonuses: 0, 1, then 6 for each key from rpm3000 to
                            // rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 0));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 1));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 6));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 6));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 6));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 6));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 6));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 6));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 6));
                            toX148 = 100;
                            Install.transform.position = new Vector3(toX148, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Spark stage 3: 540 for 10 torque.
            if ((PlayerPrefs.GetInt("SparkStage") == 2))
            {
                PlayerPrefs.SetInt("Upgrade", 10);
                Stage.text = "STAGE 3";
                Price.text = "540$";
                Install.text = "INSTALL";
                if ((PlayerPrefs.GetInt("Money") >= 540))
                {
                    foreach (Touch touch in Input.touches)
                    {
                        if ((Install.HitTest(touch.position) && touch.phase == TouchPhase.Ended))
                        {
                            PlayerPrefs.SetInt("Torque", (PlayerPrefs.GetInt("Torque") + 10));
                            PlayerPrefs.SetInt("Money", (PlayerPrefs.GetInt("Money") - 540));
                            PlayerPrefs.SetInt("SparkStage", 3);
                            // Spark stage 3 bonuses: 1, 5, 7, then 10 for each key from rpm4000 to
                            // rpm9000.
                            PlayerPrefs.SetInt("rpm1000", (PlayerPrefs.GetInt("rpm1000") + 1));
                            PlayerPrefs.SetInt("rpm2000", (PlayerPrefs.GetInt("rpm2000") + 5));
                            PlayerPrefs.SetInt("rpm3000", (PlayerPrefs.GetInt("rpm3000") + 7));
                            PlayerPrefs.SetInt("rpm4000", (PlayerPrefs.GetInt("rpm4000") + 10));
                            PlayerPrefs.SetInt("rpm5000", (PlayerPrefs.GetInt("rpm5000") + 10));
                            PlayerPrefs.SetInt("rpm6000", (PlayerPrefs.GetInt("rpm6000") + 10));
                            PlayerPrefs.SetInt("rpm7000", (PlayerPrefs.GetInt("rpm7000") + 10));
                            PlayerPrefs.SetInt("rpm8000", (PlayerPrefs.GetInt("rpm8000") + 10));
                            PlayerPrefs.SetInt("rpm9000", (PlayerPrefs.GetInt("rpm9000") + 10));
                            toX149 = 100;
                            Install.transform.position = new Vector3(toX149, Install.transform.position.y, Install.transform.position.
                                z);
                            PlayerPrefs.SetInt("Upgrade", 0);
                        }
                    }
                }
            }
            // Maxed spark plugs. Once all ten parts are maxed, the stages bought total 41070 in
            // cost and 727 in added torque.
            if ((PlayerPrefs.GetInt("SparkStage") == 3))
            {
                Install.text = "MAX";
                Stage.text = "STAGE 3";
                toX150 = 100;
                Price.transform.position = new Vector3(toX150, Price.transform.position.y, Price.transform.position.z);
                PlayerPrefs.SetInt("Upgrade", 0);
            }
        }
        // Refreshed on every frame, so the shown cash follows the saved Money value after any
        // purchase. For example, Money 1500 shows "CASH: 1500".
        CashText.text = "CASH: " + PlayerPrefs.GetInt("Money");
    }
    /// <summary>
    /// Has an empty body, so calling it leaves the saved keys and the labels unchanged.
    /// </summary>
    public virtual void Main()
    {
    }
}
