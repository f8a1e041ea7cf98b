/*
 * Shows exactly one of nine Canvas components at a time, stepping forward or back through them
 * like pages. Every public method writes the enabled flag of all nine canvases, setting one to
 * true and the other eight to false. So the visible canvas after a call depends only on which
 * method ran, not on what was showing before. No index or other state is kept apart from these
 * enabled flags. The methods are public and take no arguments, and nothing in the class calls them
 * itself.
 */
using UnityEngine;

/// <summary>
/// The nine Canvas fields form a fixed sequence from first_Canvas to nigh_Canvas, and the one with
/// enabled set to true counts as the current page.
/// </summary>
public class Next_Back_Level_Canvas : MonoBehaviour
{
    //Canvas
    public Canvas first_Canvas, secon_Canvas, thir_Canvas, forts_Canvas, five_Canvas, six_Canvas, sevent_Canvas, eght_Canvas, nigh_Canvas;

    /// <summary>
    /// Shows secon_Canvas. Even if six_Canvas was visible, this call still ends with only
    /// secon_Canvas showing, because the next lines set every canvas explicitly.
    /// </summary>
    public void Next_Canvas_Level_1() //first_Canvas -> secon_Canvas
    {
        // Writing false to canvases that are already hidden is what keeps the result independent
        // of the prior state. If any of the nine fields is unassigned, the access throws at that
        // line, and the assignments made before it stay in effect.
        first_Canvas.enabled = false;
        secon_Canvas.enabled = true;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Moves from the second page to the third by showing thir_Canvas and hiding the other eight.
    /// </summary>
    public void Next_Canvas_Level_2() //secon_Canvas -> thir_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = true;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// There is no Back_Canvas_Level_1, so first_Canvas is the lower end of the sequence and this
    /// method is the only one that shows it.
    /// </summary>
    public void Back_Canvas_Level_2() //secon_Canvas -> first_Canvas
    {
        first_Canvas.enabled = true;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Sets the same nine flags as Next_Canvas_Level_1, so both leave secon_Canvas showing. In
    /// general Next_Canvas_Level_k and Back_Canvas_Level_(k+2) end in the same state.
    /// </summary>
    public void Back_Canvas_Level_3() //thir_Canvas -> secon_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = true;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Shows forts_Canvas, the fourth page, and the same state is reached by Back_Canvas_Level_5.
    /// </summary>
    public void Next_Canvas_Level_3() //thir_Canvas -> forts_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = true;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Back_Canvas_Level_4() //forts_Canvas -> thir_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = true;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Next_Canvas_Level_4() //forts_Canvas -> five_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = true;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Going back from the fifth page shows forts_Canvas. Only one true assignment sits in each
    /// method body, and it moves one position per method.
    /// </summary>
    public void Back_Canvas_Level_5() //five_Canvas -> forts_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = true;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Next_Canvas_Level_5() //five_Canvas -> six_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = true;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Back_Canvas_Level_6() //six_Canvas -> five_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = true;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Shows sevent_Canvas. Calling Next methods one after another walks the pages in field order,
    /// for example Next_Canvas_Level_5 then Next_Canvas_Level_6 shows six_Canvas and then
    /// sevent_Canvas.
    /// </summary>
    public void Next_Canvas_Level_6() //six_Canvas -> sevent_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = true;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Back_Canvas_Level_7() //sevent_Canvas -> six_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = true;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    public void Next_Canvas_Level_7() //sevent_Canvas -> eght_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = true;
        nigh_Canvas.enabled = false;
    }
    public void Back_Canvas_Level_8() //eght_Canvas -> sevent_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = true;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = false;
    }
    /// <summary>
    /// Shows nigh_Canvas. There is no Next_Canvas_Level_9, so nigh_Canvas is the upper end of the
    /// sequence.
    /// </summary>
    public void Next_Canvas_Level_8() //eght_Canvas -> nigh_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = false;
        nigh_Canvas.enabled = true;
    }
    /// <summary>
    /// Returns from the last page to eght_Canvas, giving the same flags as Next_Canvas_Level_7.
    /// </summary>
    public void Back_Canvas_Level_9() //nigh_Canvas -> eght_Canvas
    {
        first_Canvas.enabled = false;
        secon_Canvas.enabled = false;
        thir_Canvas.enabled = false;
        forts_Canvas.enabled = false;
        five_Canvas.enabled = false;
        six_Canvas.enabled = false;
        sevent_Canvas.enabled = false;
        eght_Canvas.enabled = true;
        nigh_Canvas.enabled = false;
    }
}
