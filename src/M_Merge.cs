/*
 * Runs one draggable creature piece on the merge board. Update glides the piece toward Move_Pos
 * and turns on a marker while its Tier matches the lobby's selected tier. Check_Merge and
 * Merge_Auto first report the piece's position to the lobby, then scan every active DRAG-tagged
 * object for the nearest other piece of equal Tier within range. If they find one, they have the
 * lobby free both indices and create a Tier + 1 piece here, and then destroy both objects. When a
 * glide ends, the lobby's stored position for Index is refreshed.
 */
using UnityEngine;
using System.Collections;
public class M_Merge : MonoBehaviour
{
    
    public Collider2D ColliderThis;
    bool Active_This;
    public int Index;
    public int Tier;
    bool Can_Merge;
    int Can_Merge_Numb;

    public GameObject TriggerOb;
    public GameObject[] TriggerOb_All;
    public float[] TriggerOb_All_Distance;
    public int[] TriggerOb_All_Tier;

    float Distance_Best;
    /// <summary>
    /// This is in world units per second. Scaled by Time.deltaTime, 100 at 60 fps moves about 1.67
    /// units per frame.
    /// </summary>
    float MoveSpeed = 100;
    Vector3 Move_Pos;

    public GameObject UI_OB_SAME;
    public GameObject UI_OB_TRAIL;
    public GameObject UI_OB_PASSIVE_MIX;
    public GameObject UI_OB_PASSIVE_EGG;

    public bool Moving;
    void Awake()
    {

    }
    void Start()
    {
    }

    void Update()
    {
        Move();
        Check_SAME_UI();
    }

    /// <summary>
    /// The marker shows while the lobby's isClick flag is set and the lobby's selected tier equals
    /// this piece's Tier.
    /// </summary>
    void Check_SAME_UI()
    {
        if(GameScript_Lobby_MMS.instance.isClick && GameScript_Lobby_MMS.instance.isSelected_Tier == Tier)
        UI_OB_SAME.SetActive(true);
        else
        UI_OB_SAME.SetActive(false);
    }

    void Move()
    {
        if(Moving)
        {
            UI_OB_TRAIL.SetActive(true);
            // MoveTowards works on Vector2 values, so the z of both points is dropped and the
            // piece sits at z 0 while it moves.
            transform.position = Vector2.MoveTowards(transform.position, Move_Pos, MoveSpeed * Time.deltaTime);
            // Arrival counts within 1 unit, not at an exact match. Only at arrival is the collider
            // re-enabled, the arrival effect spawned, the trail hidden and the lobby's position
            // for Index stored.
            if(Vector3.Distance(transform.position, Move_Pos) <= 1.0f)
            {
                Moving = false;
                Instantiate(EffectManager_Game.instance.Effect_1[0], transform.position, transform.rotation);
                ColliderThis.enabled = true;
                UI_OB_TRAIL.SetActive(false);
                GameScript_Lobby_MMS.instance.Pos_MM_Normal[Index] = transform.position;
            }
        }
        
    }

    void Set_Index(int index_get)
    {
        Index = index_get;
    }
    /// <summary>
    /// A target below y -6 is used as given; any other target is replaced by (0, -13, 0). For
    /// example, a target at y -4 sends the piece to (0, -13, 0). In both cases the glide begins on
    /// the next Update.
    /// </summary>
    void SetPos_Vec3(Vector3 posgo)
    {
        if(posgo.y < -6.0f)
        {
            Move_Pos = posgo;
            Moving = true;
        }
        else
        {
            Move_Pos = new Vector3(0, -13, 0);
            Moving = true;
        }
    }
    /// <summary>
    /// Shows the badge, waits 1.2 seconds, then hides it.
    /// </summary>
    void Set_P_Mix()
    {
        StartCoroutine("Wait_Deactive_P_Mix");
    }
    void Set_P_Egg()
    {
        StartCoroutine("Wait_Deactive_P_Egg");
    }

    IEnumerator Wait_Deactive_P_Mix()
    {
        UI_OB_PASSIVE_MIX.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        UI_OB_PASSIVE_MIX.SetActive(false);
    }
    IEnumerator Wait_Deactive_P_Egg()
    {
        UI_OB_PASSIVE_EGG.SetActive(true);
        yield return new WaitForSeconds(1.2f);
        UI_OB_PASSIVE_EGG.SetActive(false);
    }
    /// <summary>
    /// Clears any earlier merge partner when this piece becomes active.
    /// </summary>
    void ToSelected()
    {
        Active_This = true;
        TriggerOb = null;
    }
    void Check_Merge()
    {
        // The position is reported before the search, so the lobby holds the drop spot even when
        // no merge happens.
        GameScript_Lobby_MMS.instance.Set_Pos_Mergemon(Index, transform.position);
        int i = 0;
        TriggerOb_All = null;
        TriggerOb_All_Tier = null;
        TriggerOb_All_Distance = null;
        // Each tagged object must carry M_Merge, because its Tier is read without a null check.
        // This piece's own entry is skipped, so its tier and distance slots stay 0.
        TriggerOb_All = GameObject.FindGameObjectsWithTag("DRAG");
        TriggerOb_All_Tier = new int[TriggerOb_All.Length];
        TriggerOb_All_Distance = new float[TriggerOb_All.Length];
        Can_Merge = false;

        for (int _i = 0; _i < TriggerOb_All.Length; _i++)
        {
            if (TriggerOb_All[_i] != this.gameObject)
            {
                TriggerOb_All_Tier[_i] = TriggerOb_All[_i].GetComponent<M_Merge>().Tier;
                TriggerOb_All_Distance[_i] = Vector3.Distance(TriggerOb_All[_i].transform.position, transform.position);
                // A partner must have the same Tier and be within 2.5 units. Among several, the
                // strictly nearest wins, and a tie keeps the one found first. For example,
                // candidates at 2.0 and 1.2 units give the 1.2 one.
                if (TriggerOb_All_Tier[_i] == Tier
                    && TriggerOb_All_Distance[_i] <= 2.5f)
                {
                    if (Can_Merge == false)
                    {
                        Can_Merge = true;
                        Can_Merge_Numb = _i;
                        TriggerOb = TriggerOb_All[Can_Merge_Numb];
                        Distance_Best = TriggerOb_All_Distance[_i];
                    }

                    else
                    {
                        if (Distance_Best > TriggerOb_All_Distance[_i])
                        {
                            Can_Merge_Numb = _i;
                            TriggerOb = TriggerOb_All[Can_Merge_Numb];
                            Distance_Best = TriggerOb_All_Distance[_i];
                        }

                    }
                }
            }
        }


        // Merge_Pos equals this piece's position, so the new piece is requested where this piece
        // sits. Destroy is deferred to the end of the frame, so the rest of this method still
        // runs.
        if (Can_Merge)
        {
            Vector3 Merge_Pos = transform.position;
            Instantiate(EffectManager_Game.instance.Effect_1[1], transform.position, transform.rotation);
            GameScript_Lobby_MMS.instance.Des_Mergemon(Index);
            GameScript_Lobby_MMS.instance.Des_Mergemon(TriggerOb.GetComponent<M_Merge>().Index);
            GameScript_Lobby_MMS.instance.Make_Merge_In(Tier + 1, transform.position, Merge_Pos);
            Destroy(TriggerOb);
            Destroy(this.gameObject);
        }
        Active_This = false;
    }
    /// <summary>
    /// Uses the same search as Check_Merge but with a 10000-unit range instead of 2.5, and it
    /// spawns the merge effect at both pieces.
    /// </summary>
    public void Merge_Auto()
    {
        GameScript_Lobby_MMS.instance.Set_Pos_Mergemon(Index, transform.position);
        int i = 0;
        TriggerOb_All = null;
        TriggerOb_All_Tier = null;
        TriggerOb_All_Distance = null;
        TriggerOb_All = GameObject.FindGameObjectsWithTag("DRAG");
        TriggerOb_All_Tier = new int[TriggerOb_All.Length];
        TriggerOb_All_Distance = new float[TriggerOb_All.Length];
        Can_Merge = false;

        for (int _i = 0; _i < TriggerOb_All.Length; _i++)
        {
            if (TriggerOb_All[_i] != this.gameObject)
            {
                TriggerOb_All_Tier[_i] = TriggerOb_All[_i].GetComponent<M_Merge>().Tier;
                TriggerOb_All_Distance[_i] = Vector3.Distance(TriggerOb_All[_i].transform.position, transform.position);
                if (TriggerOb_All_Tier[_i] == Tier
                    && TriggerOb_All_Distance[_i] <= 10000.0f)
                {
                    if (Can_Merge == false)
                    {
                        Can_Merge = true;
                        Can_Merge_Numb = _i;
                        TriggerOb = TriggerOb_All[Can_Merge_Numb];
                        Distance_Best = TriggerOb_All_Distance[_i];
                    }

                    else
                    {
                        if (Distance_Best > TriggerOb_All_Distance[_i])
                        {
                            Can_Merge_Numb = _i;
                            TriggerOb = TriggerOb_All[Can_Merge_Numb];
                            Distance_Best = TriggerOb_All_Distance[_i];
                        }

                    }
                }
            }
        }


        if (Can_Merge)
        {
            Vector3 Merge_Pos = transform.position;
            Instantiate(EffectManager_Game.instance.Effect_1[1], transform.position, transform.rotation);
            Instantiate(EffectManager_Game.instance.Effect_1[1], TriggerOb.transform.position, transform.rotation);
            GameScript_Lobby_MMS.instance.Des_Mergemon(Index);
            GameScript_Lobby_MMS.instance.Des_Mergemon(TriggerOb.GetComponent<M_Merge>().Index);
            GameScript_Lobby_MMS.instance.Make_Merge_In(Tier + 1, transform.position, Merge_Pos);
            Destroy(TriggerOb);
            Destroy(this.gameObject);
        }
        Active_This = false;
    }
}
