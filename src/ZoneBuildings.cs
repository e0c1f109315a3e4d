/*
 * Switches sets of scene GameObjects so that each zone group shows at most one of its objects at a
 * time. The fields form six groups by prefix: 7a, 8a, 9a and 10a each hold five objects, while 11a
 * and 12a hold three. Every public method sets the active flag of every object in one group,
 * either turning all of them off or turning one on and the rest off. No method touches another
 * group. Because each call sets the whole group, the result does not depend on earlier calls, so
 * the methods can be called in any order.
 */
using UnityEngine;

public class ZoneBuildings : MonoBehaviour
{
    /// <summary>
    /// Unity serializes public GameObject fields, so these are expected to be assigned in the
    /// Inspector. If one is unassigned, the first SetActive call on it throws, and the lines before
    /// it in that method have already been applied.
    /// </summary>
    public GameObject Zone7aRecepTrain1;
    public GameObject Zone7axpTrain1;
    public GameObject Zone7afgTrain1;
    public GameObject Zone7aptTrain1;
    public GameObject Zone7aryTrain1;

    /// <summary>
    /// The 9a group mirrors 7a with the same five suffixes. The 11a fields after it have no pt or
    /// ry members, so the 11a methods switch only three objects.
    /// </summary>
    public GameObject Zone9aRecepTrain1;
    public GameObject Zone9axpTrain1;
    public GameObject Zone9afgTrain1;
    public GameObject Zone9aptTrain1;
    public GameObject Zone9aryTrain1;
    public GameObject Zone11aRecepTrain1;
    public GameObject Zone11axpTrain1;
    public GameObject Zone11afgTrain1;

    /// <summary>
    /// The 8a group holds five objects, and only the Zone8a methods below change them.
    /// </summary>
    public GameObject Zone8aRecepTrain1;
    public GameObject Zone8axpTrain1;
    public GameObject Zone8afgTrain1;
    public GameObject Zone8aptTrain1;
    public GameObject Zone8aryTrain1;

    /// <summary>
    /// The 10a group has five objects and 12a only three, matching the 10a and 12a methods further
    /// down.
    /// </summary>
    public GameObject Zone10aRecepTrain1;
    public GameObject Zone10axpTrain1;
    public GameObject Zone10afgTrain1;
    public GameObject Zone10aptTrain1;
    public GameObject Zone10aryTrain1;
    public GameObject Zone12aRecepTrain1;
    public GameObject Zone12axpTrain1;
    public GameObject Zone12afgTrain1;

    /// <summary>
    /// Hides every object of the 7a group, leaving none active. The Zone7a methods are the only
    /// ones here that change these five objects.
    /// </summary>
    public void Zone7aEmpty()
    {
        Zone7aRecepTrain1.SetActive(false);
        Zone7axpTrain1.SetActive(false);
        Zone7afgTrain1.SetActive(false);
        Zone7aptTrain1.SetActive(false);
        Zone7aryTrain1.SetActive(false);

    }
    /// <summary>
    /// Shows Recep and hides the other four. For example, if Zone7axp1 left xp active, this call
    /// turns xp off and Recep on, so only Recep stays visible.
    /// </summary>
    public void Zone7aRecep1()
    {
        Zone7aRecepTrain1.SetActive(true);
        Zone7axpTrain1.SetActive(false);
        Zone7afgTrain1.SetActive(false);
        Zone7aptTrain1.SetActive(false);
        Zone7aryTrain1.SetActive(false);

    }
    public void Zone7axp1()
    {
        Zone7aRecepTrain1.SetActive(false);
        Zone7axpTrain1.SetActive(true);
        Zone7afgTrain1.SetActive(false);
        Zone7aptTrain1.SetActive(false);
        Zone7aryTrain1.SetActive(false);

    }
    public void Zone7afg1()
    {
        Zone7aRecepTrain1.SetActive(false);
        Zone7axpTrain1.SetActive(false);
        Zone7afgTrain1.SetActive(true);
        Zone7aptTrain1.SetActive(false);
        Zone7aryTrain1.SetActive(false);
    }
    public void Zone7apt1()
    {
        Zone7aRecepTrain1.SetActive(false);
        Zone7axpTrain1.SetActive(false);
        Zone7afgTrain1.SetActive(false);
        Zone7aptTrain1.SetActive(true);
        Zone7aryTrain1.SetActive(false);
    }
    /// <summary>
    /// This is the last of the 7a selectors. Like the others it sets all five flags, so calling it
    /// twice in a row changes nothing the second time.
    /// </summary>
    public void Zone7ary1()
    {
        Zone7aRecepTrain1.SetActive(false);
        Zone7axpTrain1.SetActive(false);
        Zone7afgTrain1.SetActive(false);
        Zone7aptTrain1.SetActive(false);
        Zone7aryTrain1.SetActive(true);
    }

    /// <summary>
    /// Uses the same pattern as Zone7aEmpty, applied to the 9a objects only.
    /// </summary>
    public void Zone9aEmpty()
    {
        Zone9aRecepTrain1.SetActive(false);
        Zone9axpTrain1.SetActive(false);
        Zone9afgTrain1.SetActive(false);
        Zone9aptTrain1.SetActive(false);
        Zone9aryTrain1.SetActive(false);
    }

    public void Zone9aRecep1()
    {
        Zone9aRecepTrain1.SetActive(true);
        Zone9axpTrain1.SetActive(false);
        Zone9afgTrain1.SetActive(false);
        Zone9aptTrain1.SetActive(false);
        Zone9aryTrain1.SetActive(false);

    }
    public void Zone9axp1()
    {
        Zone9aRecepTrain1.SetActive(false);
        Zone9axpTrain1.SetActive(true);
        Zone9afgTrain1.SetActive(false);
        Zone9aptTrain1.SetActive(false);
        Zone9aryTrain1.SetActive(false);

    }
    public void Zone9afg1()
    {
        Zone9aRecepTrain1.SetActive(false);
        Zone9axpTrain1.SetActive(false);
        Zone9afgTrain1.SetActive(true);
        Zone9aptTrain1.SetActive(false);
        Zone9aryTrain1.SetActive(false);
    }
    public void Zone9apt1()
    {
        Zone9aRecepTrain1.SetActive(false);
        Zone9axpTrain1.SetActive(false);
        Zone9afgTrain1.SetActive(false);
        Zone9aptTrain1.SetActive(true);
        Zone9aryTrain1.SetActive(false);
    }
    public void Zone9ary1()
    {
        Zone9aRecepTrain1.SetActive(false);
        Zone9axpTrain1.SetActive(false);
        Zone9afgTrain1.SetActive(false);
        Zone9aptTrain1.SetActive(false);
        Zone9aryTrain1.SetActive(true);
    }
    /// <summary>
    /// Clears the three 11a objects. This group has no pt or ry variant.
    /// </summary>
    public void Zone11aEmpty()
    {
        Zone11aRecepTrain1.SetActive(false);
        Zone11axpTrain1.SetActive(false);
        Zone11afgTrain1.SetActive(false);


    }

    public void Zone11aRecep1()
    {
        Zone11aRecepTrain1.SetActive(true);
        Zone11axpTrain1.SetActive(false);
        Zone11afgTrain1.SetActive(false);

    }
    public void Zone11axp1()
    {
        Zone11aRecepTrain1.SetActive(false);
        Zone11axpTrain1.SetActive(true);
        Zone11afgTrain1.SetActive(false);

    }
    /// <summary>
    /// Shows fg and hides Recep and xp, the only other 11a objects.
    /// </summary>
    public void Zone11afg1()
    {
        Zone11aRecepTrain1.SetActive(false);
        Zone11axpTrain1.SetActive(false);
        Zone11afgTrain1.SetActive(true);
    }

    /// <summary>
    /// Hides all five 8a objects, and each 8a selector below turns one of them back on.
    /// </summary>
    public void Zone8aEmpty()
    {
        Zone8aRecepTrain1.SetActive(false);
        Zone8axpTrain1.SetActive(false);
        Zone8afgTrain1.SetActive(false);
        Zone8aptTrain1.SetActive(false);
        Zone8aryTrain1.SetActive(false);
    }

    public void Zone8aRecep1()
    {
        Zone8aRecepTrain1.SetActive(true);
        Zone8axpTrain1.SetActive(false);
        Zone8afgTrain1.SetActive(false);
        Zone8aptTrain1.SetActive(false);
        Zone8aryTrain1.SetActive(false);

    }
    public void Zone8axp1()
    {
        Zone8aRecepTrain1.SetActive(false);
        Zone8axpTrain1.SetActive(true);
        Zone8afgTrain1.SetActive(false);
        Zone8aptTrain1.SetActive(false);
        Zone8aryTrain1.SetActive(false);

    }
    public void Zone8afg1()
    {
        Zone8aRecepTrain1.SetActive(false);
        Zone8axpTrain1.SetActive(false);
        Zone8afgTrain1.SetActive(true);
        Zone8aptTrain1.SetActive(false);
        Zone8aryTrain1.SetActive(false);
    }
    public void Zone8apt1()
    {
        Zone8aRecepTrain1.SetActive(false);
        Zone8axpTrain1.SetActive(false);
        Zone8afgTrain1.SetActive(false);
        Zone8aptTrain1.SetActive(true);
        Zone8aryTrain1.SetActive(false);
    }
    public void Zone8ary1()
    {
        Zone8aRecepTrain1.SetActive(false);
        Zone8axpTrain1.SetActive(false);
        Zone8afgTrain1.SetActive(false);
        Zone8aptTrain1.SetActive(false);
        Zone8aryTrain1.SetActive(true);
    }

    /// <summary>
    /// The 10a methods follow the same five-object scheme as 7a, 8a and 9a.
    /// </summary>
    public void Zone10aEmpty()
    {
        Zone10aRecepTrain1.SetActive(false);
        Zone10axpTrain1.SetActive(false);
        Zone10afgTrain1.SetActive(false);
        Zone10aptTrain1.SetActive(false);
        Zone10aryTrain1.SetActive(false);
    }

    public void Zone10aRecep1()
    {
        Zone10aRecepTrain1.SetActive(true);
        Zone10axpTrain1.SetActive(false);
        Zone10afgTrain1.SetActive(false);
        Zone10aptTrain1.SetActive(false);
        Zone10aryTrain1.SetActive(false);
    }
    public void Zone10axp1()
    {
        Zone10aRecepTrain1.SetActive(false);
        Zone10axpTrain1.SetActive(true);
        Zone10afgTrain1.SetActive(false);
        Zone10aptTrain1.SetActive(false);
        Zone10aryTrain1.SetActive(false);
    }
    public void Zone10afg1()
    {
        Zone10aRecepTrain1.SetActive(false);
        Zone10axpTrain1.SetActive(false);
        Zone10afgTrain1.SetActive(true);
        Zone10aptTrain1.SetActive(false);
        Zone10aryTrain1.SetActive(false);
    }
    public void Zone10apt1()
    {
        Zone10aRecepTrain1.SetActive(false);
        Zone10axpTrain1.SetActive(false);
        Zone10afgTrain1.SetActive(false);
        Zone10aptTrain1.SetActive(true);
        Zone10aryTrain1.SetActive(false);
    }
    public void Zone10ary1()
    {
        Zone10aRecepTrain1.SetActive(false);
        Zone10axpTrain1.SetActive(false);
        Zone10afgTrain1.SetActive(false);
        Zone10aptTrain1.SetActive(false);
        Zone10aryTrain1.SetActive(true);
    }

    /// <summary>
    /// 12a, like 11a, has three objects, so Empty and each selector set three flags.
    /// </summary>
    public void Zone12aEmpty()
    {
        Zone12aRecepTrain1.SetActive(false);
        Zone12axpTrain1.SetActive(false);
        Zone12afgTrain1.SetActive(false);
    }
    public void Zone12aRecep1()
    {
        Zone12aRecepTrain1.SetActive(true);
        Zone12axpTrain1.SetActive(false);
        Zone12afgTrain1.SetActive(false);

    }
    public void Zone12axp1()
    {
        Zone12aRecepTrain1.SetActive(false);
        Zone12axpTrain1.SetActive(true);
        Zone12afgTrain1.SetActive(false);

    }
    /// <summary>
    /// If Zone12aRecepTrain1 is unassigned, this throws on its first line before fg is shown,
    /// leaving the group as it was.
    /// </summary>
    public void Zone12afg1()
    {
        Zone12aRecepTrain1.SetActive(false);
        Zone12axpTrain1.SetActive(false);
        Zone12afgTrain1.SetActive(true);
    }

}
