/*
 * Two small display behaviours. DamageText_Script writes an integer damage value into a TextMesh.
 * Billboard turns its object to match the main camera's facing, either once at Start (ONCE_BILL)
 * or every frame.
 */
using UnityEngine;

public class DamageText_Script : MonoBehaviour
{
    public TextMesh Label_DamageTextLabel;

    void SetDamageText(int Damage_int)
    {
        Label_DamageTextLabel.text = string.Empty + Damage_int;
    }

}
public class Billboard : MonoBehaviour
{
    public bool ONCE_BILL;
    void Start()
    {
        if (ONCE_BILL)
        {
            billboarding();
        }
    }

    void Update()
    {
        if (!ONCE_BILL)
        {

        billboarding();
        }
    }

    void billboarding()
    {
        Vector3 lookPos = Camera.main.transform.forward;
        // The object's forward is set to the camera's forward direction, not aimed at the camera's
        // position, so it stays parallel to the view plane.
        transform.rotation = Quaternion.LookRotation(lookPos);
    }
}
