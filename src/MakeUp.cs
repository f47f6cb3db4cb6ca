/*
 * Handles a click that either swaps or toggles a sprite on a shared renderer, or shows one object
 * after hiding its siblings. When isChange is set, the renderer shows the sprite, or is hidden if
 * it already shows that same sprite. Otherwise, if objectHide is inactive, related objects are
 * first turned off based on type and the "mom_baby" PlayerPrefs value, then every child of
 * parentTf is deactivated and objectHide is activated.
 */
using UnityEngine;

public class MakeUp : MonoBehaviour
{
    public string type;
    public bool isChange;
    public Transform parentTf;
    public SpriteRenderer objectRender;
    public Sprite sprite;
    public GameObject objectHide;
    public GameObject mQuanChip;
    public GameObject mAoNguc;
    public GameObject mVayBaby;
    public GameObject mAoBaby;
    public GameObject mQuanBaby;

    private void OnClick() // muốn hiện / ẩn hoặc đổi nút bật/tắt
    {
        if (isChange)
        {
            // A click with a different sprite swaps it in and stays visible; a second click with
            // the same sprite hides the renderer.
            if (objectRender.gameObject.activeSelf)
            {
                if (objectRender.sprite != sprite)
                {
                    objectRender.sprite = sprite;
                }
                else
                {
                    objectRender.gameObject.SetActive(false);
                }
            }
            else
            {
                objectRender.gameObject.SetActive(true);
                objectRender.sprite = sprite;
            }
        }
        else//muốn hiện ẩn
        {
            // Nothing happens while objectHide is already active, so repeated clicks do not re-run
            // the hiding.
            if (!objectHide.activeSelf)
            {
                // GetInt returns 0 for a missing key, so an unset key takes the else branch.
                if (PlayerPrefs.GetInt("mom_baby") == 1)
                {

                    if (type == "Vay")
                    {
                        mQuanChip.SetActive(false);
                        // Only the names "Vay 1" and "Vay 2" turn mAoNguc off; any other name
                        // turns it back on.
                        if (objectHide.name.Equals("Vay 1") || objectHide.name.Equals("Vay 2"))
                        {
                            mAoNguc.SetActive(false);
                        }
                        else
                        {
                            if (!mAoNguc.activeSelf)
                            {
                                mAoNguc.SetActive(true);
                            }
                        }
                    }
                    else if (type == "Ao")
                    {
                        mAoNguc.SetActive(false);
                    }
                }
                else
                {
                    Debug.Log("devuser else ");
                    if (type == "Quan" || type == "Ao")
                    {
                        //mVay
                        if (mVayBaby.activeSelf)
                        {
                            // Only the children of mVayBaby are deactivated; mVayBaby itself stays
                            // active.
                            setActiveObject(mVayBaby);
                        }
                    }
                    else if (type == "Vay")
                    {
                        //mQua,mAo
                        if (mQuanBaby.activeSelf)
                        {
                            setActiveObject(mQuanBaby);
                        }
                        if (mAoBaby.activeSelf)
                        {
                            setActiveObject(mAoBaby);
                        }
                    }
                }
                // If objectHide is a child of parentTf, it is switched off here and back on by the
                // next line, leaving it as the only visible sibling.
                foreach (Transform tf in parentTf)
                {
                    tf.gameObject.SetActive(false);
                }
                objectHide.SetActive(true);
            }
        }
    }
    /// <summary>
    /// Turns off only direct children, not ob itself; deeper descendants keep their own active
    /// flags but are hidden along with their parent.
    /// </summary>
    public void setActiveObject(GameObject ob)
    {
        foreach (Transform tf in ob.transform)
        {
            tf.gameObject.SetActive(false);
        }
    }
}
