/*
 * Checks the scene scripts by building objects through Scene and calling their messages directly
 * with SendMessage. The tests set Time.deltaTime, Input.axes, Input.buttons and the scripts'
 * static fields directly to control each frame. Results are read back from transforms, input
 * fields, sliders and the static fields. Each scene is disposed at the end of its test, but static
 * state such as rotate's angles, InvDatabase.list and UIItemSlot.heldItem carries over, so tests
 * reset what they rely on.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scene;

public class ScriptTests
{
    [Fact]
    public void RotateStoresTheAnglesAndFlagsOnlyAChange()
    {
        using (var scene = new Scene())
        {
            GameObject sphere = scene.Make("Sphere1");
            sphere.AddComponent<rotate>();
            sphere.SendMessage("RotateZ", -1.5f);
            sphere.SendMessage("RotateX", 12.0345f);
            sphere.SendMessage("Address", 7);
            // The angles and address live in static fields of rotate, so the last sphere to
            // receive a message decides them.
            Assert.Equal(-1.5f, rotate.angleZ);
            Assert.Equal(12.0345f, rotate.angleX);
            Assert.Equal(7, rotate.address);
            Assert.True(rotate.flag_update1 && rotate.flag_update2);

            // Sending the same angles again must clear both update flags, so only a change counts
            // as new data.
            sphere.SendMessage("RotateZ", -1.5f);
            sphere.SendMessage("RotateX", 12.0345f);
            Assert.False(rotate.flag_update1 || rotate.flag_update2);
        }
    }

    [Fact]
    public void MoveTurnsTheSegmentsAndShowsTheSummedDisplacement()
    {
        using (var scene = new Scene())
        {
            // A chain of two sensors only shows a sum once sensor 2 has reported, which is why
            // showA stays empty after sensor 1.
            move chain = scene.Chain(2);
            Sensor(chain, 1, 0, 30);
            Assert.Equal(30, chain.Target1.eulerAngles.z, 3);
            Assert.Equal("", chain.showA.text);

            Sensor(chain, 2, 10, 0);
            Assert.Equal(10, chain.Target2.eulerAngles.x, 3);
            // With sensor 1 at z 30 and sensor 2 at x 10: -0.17365 equals -sin 10° and -0.5 equals
            // -sin 30°. 0.52930 equals the square root of 0.17365² + 0.5².
            Assert.Equal(-0.17365f, float.Parse(chain.showA.text), 4);
            Assert.Equal(-0.5f, float.Parse(chain.showB.text), 4);
            Assert.Equal(0.52930f, float.Parse(chain.showAB.text), 4);
        }
    }

    [Fact]
    public void MoveIgnoresAnAddressWhosePredecessorIsNotInAndResetsEachSecond()
    {
        using (var scene = new Scene())
        {
            move chain = scene.Chain(1);
            Sensor(chain, 1, 0, 30);
            // With one sensor, sensor 1 alone ends a round: showB is -sin 30°, and showA is 0
            // because no x angle was sent.
            Assert.Equal(-0.5f, float.Parse(chain.showB.text), 4);
            Assert.Equal(0, float.Parse(chain.showA.text), 4);

            chain.showB.text = "";
            Sensor(chain, 1, 0, 30);
            // Address 3 arrives without address 2 having reported in this round, so the chain
            // ignores it and showB stays empty.
            Sensor(chain, 3, 0, 30);
            Assert.Equal("", chain.showB.text);

            // A delta of one second lets a single frame pass the reset time, after which sensor 1
            // starts a new round.
            Time.deltaTime = 1;
            Sensor(chain, 1, 0, 30);
            Assert.Equal(-0.5f, float.Parse(chain.showB.text), 4);

            // A round of two that the second ends after sensor 1 leaves no sum behind.
            chain.sensorNUM.text = "2";
            Sensor(chain, 1, 0, 30);
            Sensor(chain, 1, 10, 0);
            // The round's figures come from sensor 1's latest angles, x 10 and z 0, giving -sin
            // 10° for showA and 0 for showB.
            Time.deltaTime = 0.02f;
            Sensor(chain, 2, 0, 0);
            Assert.Equal(-0.17365f, float.Parse(chain.showA.text), 4);
            Assert.Equal(0, float.Parse(chain.showB.text), 4);
        }
    }

    [Fact]
    public void RotateXAndRotateZKeepATiltPerChannel()
    {
        using (var scene = new Scene())
        {
            GameObject part = scene.Make("Part");
            part.AddComponent<rotateX>();
            part.AddComponent<rotateZ>();
            // Each message name picks a channel: RotateX1 fills mXX1 and sets address1 to "02",
            // and RotateZ2 fills mZ2 and sets address2 to "03".
            part.SendMessage("RotateX1", 5f);
            part.SendMessage("RotateZ2", 7f);
            Assert.Equal(5f, rotateX.mXX1);
            Assert.Equal("02", rotateX.address1);
            Assert.Equal(7f, rotateZ.mZ2);
            Assert.Equal("03", rotateZ.address2);
        }
    }

    [Fact]
    public void CarmeraMoveTurnsTheBodyAndKeepsItsDistance()
    {
        using (var scene = new Scene())
        {
            CarmeraMove view = scene.Make("Camera").AddComponent<CarmeraMove>();
            view.Target = scene.Make("Body").transform;
            view.Target.position = new Vector3(1, 2, 3);
            view.Target1 = scene.Make("Arc").transform;
            view.Target2 = scene.Make("Mouth").transform;
            view.sliderx = scene.Slider(10);
            view.slidery = scene.Slider(20);
            view.inputx = scene.Field("");
            view.inputy = scene.Field("");
            scene.Make("Sphere2");
            // The static channel values are set before Start and the frame: both addresses are
            // "01", with mXX 3 and mZ 5.
            rotateZ.address2 = "01";
            rotateZ.mZ = 5;
            rotateX.address1 = "01";
            rotateX.mXX = 3;
            Input.axes["Mouse ScrollWheel"] = -40;
            ((Component)view).gameObject.SendMessage("Start");
            Frame(view);
            Input.axes.Clear();

            // The body's angles are slider x plus mXX (10 + 3 = 13), slider y (20) and mZ (5). The
            // arc only follows the sliders.
            Assert.Equal(new[] { 13f, 20f, 5f }, Angles(view.Target), new Near());
            Assert.Equal(new[] { 10f, 20f, 0f }, Angles(view.Target1), new Near());
            Assert.Equal(85f, view.Distance);
            // The camera keeps the body's x and y and sits 85 units back along z: 3 - 85 = -82.
            Assert.Equal(new[] { 1f, 2f, -82f }, new[] { view.transform.position.x, view.transform.position.y, view.transform.position.z }, new Near());

            view.inputx.text = "30";
            view.inputy.text = "40";
            // InputChangeX copies both typed numbers into the sliders, and DataxianshiY writes
            // slider y back into its field as text.
            view.InputChangeX();
            Assert.Equal(new[] { 30f, 40f }, new[] { view.sliderx.value, view.slidery.value });
            view.slidery.value = 50;
            view.DataxianshiY();
            Assert.Equal("50", view.inputy.text);
        }
    }

    [Fact]
    public void ViewrotateXShowsTheTypedNumberOfMarkers()
    {
        using (var scene = new Scene())
        {
            viewrotateX view = scene.Make("View").AddComponent<viewrotateX>();
            view.obj = Markers(scene);
            view.inputn = scene.Field("5");
            view.Emptystring();
            // GameObject.Find only finds active objects, so a count of 5 leaves markers 1 to 5
            // shown and hides 6 to 20.
            Assert.NotNull(GameObject.Find("Sphere5"));
            Assert.Null(GameObject.Find("Sphere6"));
            Assert.Null(GameObject.Find("Sphere20"));

            view.Target = scene.Make("Target").transform;
            view.sliderx = scene.Slider(15);
            view.slidery = scene.Slider(25);
            view.ViewChangeX();
            Assert.Equal(new[] { 15f, 25f, 0f }, Angles(view.Target), new Near());

            view.gameObject0 = scene.Make("Hidden");
            view.gameObject0.AddComponent<Renderer>();
            view.gameObject.SendMessage("Update");
            // Update turns off the renderer of gameObject0.
            Assert.False(view.gameObject0.GetComponent<Renderer>().enabled);
        }
    }

    [Fact]
    public void ViewrotateXCapsTheCountAt20AndThenShowsEveryMarker()
    {
        using (var scene = new Scene())
        {
            viewrotateX view = scene.Make("View").AddComponent<viewrotateX>();
            view.obj = Markers(scene);
            view.inputn = scene.Field("3");
            view.Emptystring();
            // The earlier count of 3 hides markers 4 to 20. A count of 25 is cut back to 20 in the
            // field, and every marker then shows again.
            view.inputn.text = "25";
            view.Emptystring();
            Assert.Equal("20", view.inputn.text);
            Assert.All(Enumerable.Range(1, 20), n => Assert.NotNull(GameObject.Find("Sphere" + n)));
        }
    }

    [Fact]
    public void FollowPlayerCentresOnTheTypedCylinderAndZoomsAndPans()
    {
        using (var scene = new Scene())
        {
            // Cylinder n stands at height 2n, so a height of 14 is Cylinder7 and a height of 20 is
            // Cylinder10.
            for (int n = 1; n <= 10; n++) scene.Make("Cylinder" + n).transform.position = new Vector3(0, n * 2, 0);
            scene.Make("Sphere6");
            Camera.main = scene.Make("Main Camera").AddComponent<Camera>();
            FollowPlayer view = scene.Make("View").AddComponent<FollowPlayer>();
            view.inputn = scene.Field("15");
            view.gameObject.SendMessage("Start");
            view.gameObject.SendMessage("Update");
            Assert.Equal(new[] { 0f, 14f, -50f }, Position(view), new Near());

            view.inputn.text = "25";
            // One wheel step of -1 moves the field of view to 62 and the orthographic size to 5.5.
            // The later step of +1 lowers the field of view by 2.
            Input.axes["Mouse ScrollWheel"] = -1;
            view.gameObject.SendMessage("Update");
            Input.axes.Clear();
            Assert.Equal("20", view.inputn.text);
            Assert.Equal(new[] { 0f, 20f, -50f }, Position(view), new Near());
            Assert.Equal(62f, Camera.main.fieldOfView);
            Assert.Equal(5.5f, Camera.main.orthographicSize);

            // Holding button 2 with a Mouse X of 1 over a half-second frame pans the view from x 0
            // to x -20.
            Input.buttons.Add(2);
            Input.axes["Mouse X"] = 1;
            Time.deltaTime = 0.5f;
            view.gameObject.SendMessage("LateUpdate");
            Input.buttons.Clear();
            Input.axes.Clear();
            Assert.Equal(new[] { -20f, 20f, -50f }, Position(view), new Near());

            // A count that names no cylinder keeps the view where it is, and the wheel still zooms.
            foreach (string count in new[] { "", "-4" })
            {
                view.inputn.text = count;
                Input.axes["Mouse ScrollWheel"] = 1;
                float fieldOfView = Camera.main.fieldOfView;
                view.gameObject.SendMessage("Update");
                Input.axes.Clear();
                Assert.Equal(fieldOfView - 2, Camera.main.fieldOfView);
                Assert.Equal(new[] { -20f, 20f, -50f }, Position(view), new Near());
            }
        }
    }

    [Fact]
    public void EquipItemsEquipsTheListedItemsAndAttachesTheirPrefabs()
    {
        using (var scene = new Scene())
        {
            GameObject sword = scene.Make("Sword");
            // The level must land between minItemLevel and maxItemLevel (3 to 5), and the quality
            // between 0 and 11.
            Database(scene, new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Weapon, minItemLevel = 3, maxItemLevel = 5, prefab = sword });
            GameObject hero = scene.Make("Hero");
            InvAttachmentPoint hand = scene.Make("Hand", hero.transform).AddComponent<InvAttachmentPoint>();
            hand.slot = InvBaseItem.Slot.Weapon;
            hero.AddComponent<EquipItems>().itemIDs = new[] { 1 };
            hero.SendMessage("Start");

            InvGameItem item = hero.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Weapon);
            Assert.Equal(1, item.id);
            Assert.InRange((int)item.quality, 0, 11);
            Assert.InRange(item.itemLevel, 3, 5);
            // EquipItems removes itself after Start, so it equips only once.
            Assert.Null(hero.GetComponent<EquipItems>());
            Assert.Same(hand.transform, GameObject.Find("Sword(Clone)").transform.parent);
            // The clone is not among the objects Scene made, so it is destroyed here.
            Object.Destroy(GameObject.Find("Sword(Clone)"));
        }
    }

    [Fact]
    public void EquipItemsSkipsAnUnknownID()
    {
        using (var scene = new Scene())
        {
            Database(scene, new InvBaseItem { id = 1, slot = InvBaseItem.Slot.Helmet });
            GameObject hero = scene.Make("Hero");
            // ID 99 is not in the database, so it is passed over and the helmet with ID 1 is still
            // equipped.
            hero.AddComponent<EquipItems>().itemIDs = new[] { 99, 1 };
            hero.SendMessage("Start");
            Assert.Equal(1, hero.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Helmet).id);
        }
    }

    [Fact]
    public void EquipRandomItemEquipsAnItemOfTheFirstDatabase()
    {
        using (var scene = new Scene())
        {
            Database(scene, new InvBaseItem { id = 0, slot = InvBaseItem.Slot.EarRing });
            GameObject hero = scene.Make("Hero");
            EquipRandomItem button = scene.Make("Button").AddComponent<EquipRandomItem>();
            button.equipment = hero.AddComponent<InvEquipment>();
            button.gameObject.SendMessage("OnClick");
            Assert.Equal(0, button.equipment.GetItem(InvBaseItem.Slot.EarRing).id);
        }
    }

    [Fact]
    public void AnAttachmentPointHoldsOneCopyOfItsPrefab()
    {
        using (var scene = new Scene())
        {
            InvAttachmentPoint point = scene.Make("Point").AddComponent<InvAttachmentPoint>();
            point.transform.position = new Vector3(1, 2, 3);
            GameObject shield = scene.Make("Shield");
            shield.transform.position = new Vector3(9, 9, 9);

            // The clone is parented to the point and moved to its position, away from the prefab's
            // 9, 9, 9.
            GameObject child = point.Attach(shield);
            Assert.Equal("Shield(Clone)", child.name);
            Assert.Same(point.transform, child.transform.parent);
            Assert.Equal(new[] { 1f, 2f, 3f }, new[] { child.transform.position.x, child.transform.position.y, child.transform.position.z });
            // Attaching the same prefab again returns the existing copy, while a new prefab or
            // null removes the old copy.
            Assert.Same(child, point.Attach(shield));

            Assert.Equal("Helmet(Clone)", point.Attach(scene.Make("Helmet")).name);
            Assert.Null(GameObject.Find("Shield(Clone)"));
            point.Attach(null);
            Assert.Null(GameObject.Find("Helmet(Clone)"));
        }
    }

    [Fact]
    public void ASlotClickSwapsItsItemWithTheHeldOne()
    {
        using (var scene = new Scene())
        {
            var sword = new InvGameItem(1, new InvBaseItem { slot = InvBaseItem.Slot.Weapon });
            var axe = new InvGameItem(2, new InvBaseItem { slot = InvBaseItem.Slot.Weapon });
            UIEquipmentSlot slot = scene.Make("Slot").AddComponent<UIEquipmentSlot>();
            slot.equipment = scene.Make("Hero").AddComponent<InvEquipment>();
            slot.slot = InvBaseItem.Slot.Weapon;
            slot.equipment.Equip(sword);
            Assert.Same(sword, Observed(slot));

            UIItemSlot.heldItem = axe;
            // A click swaps the slot's item with the held one: the axe goes in and the sword
            // becomes held.
            slot.gameObject.SendMessage("OnClick");
            Assert.Same(axe, Observed(slot));
            Assert.Same(sword, UIItemSlot.heldItem);

            UIStorageSlot box = scene.Make("Box").AddComponent<UIStorageSlot>();
            box.storage = scene.Make("Bag").AddComponent<UIItemStorage>();
            box.slot = 2;
            // Empty storage slot 2 takes the held sword, and nothing is held afterwards.
            box.gameObject.SendMessage("OnClick");
            Assert.Same(sword, Observed(box));
            Assert.Null(UIItemSlot.heldItem);
        }
    }

    [Fact]
    public void ASlotClickWithNothingHeldPicksTheItemUp()
    {
        using (var scene = new Scene())
        {
            var ring = new InvGameItem(3, new InvBaseItem());
            UIStorageSlot box = scene.Make("Box").AddComponent<UIStorageSlot>();
            box.storage = scene.Make("Bag").AddComponent<UIItemStorage>();
            box.storage.Replace(0, ring);
            UIItemSlot.heldItem = null;
            // With nothing held, a click moves the slot's item into heldItem and leaves the slot
            // empty.
            box.gameObject.SendMessage("OnClick");
            Assert.Same(ring, UIItemSlot.heldItem);
            Assert.Null(Observed(box));
        }
    }

    /// <summary>
    /// Markers Sphere1..Sphere20 under one object, each below the one before it.
    /// </summary>
    static GameObject Markers(Scene scene)
    {
        // Nesting the markers means hiding one also hides every marker below it in the chain.
        GameObject markers = scene.Make("Markers");
        Transform above = markers.transform;
        for (int n = 1; n <= 20; n++) above = scene.Make("Sphere" + n, above).transform;
        return markers;
    }

    static void Database(Scene scene, InvBaseItem item)
    {
        // InvDatabase.list is static and is cleared so that databases from earlier tests do not
        // stay listed; EquipRandomItem uses the first one.
        InvDatabase.list.Clear();
        scene.Make("Database").AddComponent<InvDatabase>().items.Add(item);
    }

    static float[] Angles(Transform transform)
    {
        Vector3 angles = transform.eulerAngles;
        return new[] { angles.x, angles.y, angles.z };
    }

    static float[] Position(Component component)
    {
        Vector3 position = component.transform.position;
        return new[] { position.x, position.y, position.z };
    }

    sealed class Near : System.Collections.Generic.IEqualityComparer<float>
    {
        /// <summary>
        /// Values count as equal within 0.001, which absorbs rounding in Euler angles and
        /// positions.
        /// </summary>
        public bool Equals(float a, float b) { return System.Math.Abs(a - b) < 0.001f; }

        /// <summary>
        /// A constant hash keeps values that are near each other from landing in different buckets,
        /// so comparisons rely on Equals.
        /// </summary>
        public int GetHashCode(float value) { return 0; }
    }
}
