/*
 * Shows at most one of 37 car panels, chosen by PD.selectedCarIndex, and hides all the others.
 * Start runs this pass once when the component first starts. panelOb repeats the identical pass so
 * the display can be refreshed after the index changes. Both methods read only the shared
 * selectedCarIndex and write only the panels' active state, in order from panel1 to panel37. An
 * index outside 0 to 36 leaves every panel hidden.
 */
using UnityEngine;
using UnityEngine.UI;
public class CarPanel : MonoBehaviour
{
    /// <summary>
    /// Source of selectedCarIndex. It must be assigned, because both methods dereference it in
    /// their first test, and a missing reference throws before any panel is changed.
    /// </summary>
    public RCC_PhotonDemo PD;
    /// <summary>
    /// panel1 to panel37 correspond to selectedCarIndex 0 to 36, so panelN shows for index N-1.
    /// Every one must be assigned, because both methods touch all of them on each call.
    /// </summary>
    public GameObject panel1;
    public GameObject panel2;
    public GameObject panel3;
    public GameObject panel4;
    public GameObject panel5;
    public GameObject panel6;
    public GameObject panel7;
    public GameObject panel8;
    public GameObject panel9;
    public GameObject panel10;
    public GameObject panel11;
    public GameObject panel12;
    public GameObject panel13;
    public GameObject panel14;
    public GameObject panel15;
    public GameObject panel16;
    public GameObject panel17;
    public GameObject panel18;
    public GameObject panel19;
    public GameObject panel20;
    public GameObject panel21;
    public GameObject panel22;
    public GameObject panel23;
    public GameObject panel24;
    public GameObject panel25;
    public GameObject panel26;
    public GameObject panel27;
    public GameObject panel28;
    public GameObject panel29;
    public GameObject panel30;
    public GameObject panel31;
    public GameObject panel32;
    public GameObject panel33;
    public GameObject panel34;
    public GameObject panel35;
    public GameObject panel36;
    public GameObject panel37;
    public GameObject strelkaRight;
    public GameObject strelkaLeft;
    public GameObject strelkaRight2;
    public GameObject strelkaLeft2;
    /// <summary>
    /// Runs once before the first frame. The panels keep the state set here until something else,
    /// such as panelOb, changes them.
    /// </summary>
    void Start()
    {
        // Each test is a separate if/else, not an else-if chain, so every panel is written on
        // every pass. The matching panel is activated and a previously shown panel is switched
        // off.
        if(PD.selectedCarIndex==0)
        {panel1.gameObject.SetActive(true);}
        else
        {panel1.gameObject.SetActive(false);}
        // Example: with selectedCarIndex 1 this activates panel2; panel1 above was already
        // deactivated because 1 is not 0.
        if(PD.selectedCarIndex==1)
        {panel2.gameObject.SetActive(true);}
        else
        {panel2.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==2)
        {panel3.gameObject.SetActive(true);}
        else
        {panel3.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==3)
        {panel4.gameObject.SetActive(true);}
        else
        {panel4.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==4)
        {panel5.gameObject.SetActive(true);}
        else
        {panel5.gameObject.SetActive(false);}
        // Index 5 maps to panel6; the same one-step offset between index and field number holds
        // for every block.
        if(PD.selectedCarIndex==5)
        {panel6.gameObject.SetActive(true);}
        else
        {panel6.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==6)
        {panel7.gameObject.SetActive(true);}
        else
        {panel7.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==7)
        {panel8.gameObject.SetActive(true);}
        else
        {panel8.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==8)
        {panel9.gameObject.SetActive(true);}
        else
        {panel9.gameObject.SetActive(false);}
        // Example: index 9 shows panel10, and each of the other 36 panels is set inactive by its
        // own block.
        if(PD.selectedCarIndex==9)
        {panel10.gameObject.SetActive(true);}
        else
        {panel10.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==10)
        {panel11.gameObject.SetActive(true);}
        else
        {panel11.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==11)
        {panel12.gameObject.SetActive(true);}
        else
        {panel12.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==12)
        {panel13.gameObject.SetActive(true);}
        else
        {panel13.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==13)
        {panel14.gameObject.SetActive(true);}
        else
        {panel14.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==14)
        {panel15.gameObject.SetActive(true);}
        else
        {panel15.gameObject.SetActive(false);}
        // If panel16 is unassigned, SetActive here throws and ends the pass, leaving panel16 and
        // every later panel in its previous state.
        if(PD.selectedCarIndex==15)
        {panel16.gameObject.SetActive(true);}
        else
        {panel16.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==16)
        {panel17.gameObject.SetActive(true);}
        else
        {panel17.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==17)
        {panel18.gameObject.SetActive(true);}
        else
        {panel18.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==18)
        {panel19.gameObject.SetActive(true);}
        else
        {panel19.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==19)
        {panel20.gameObject.SetActive(true);}
        else
        {panel20.gameObject.SetActive(false);}
        // The comparison is exact integer equality with no clamping, so only the value 20 reaches
        // panel21.
        if(PD.selectedCarIndex==20)
        {panel21.gameObject.SetActive(true);}
        else
        {panel21.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==21)
        {panel22.gameObject.SetActive(true);}
        else
        {panel22.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==22)
        {panel23.gameObject.SetActive(true);}
        else
        {panel23.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==23)
        {panel24.gameObject.SetActive(true);}
        else
        {panel24.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==24)
        {panel25.gameObject.SetActive(true);}
        else
        {panel25.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==25)
        {panel26.gameObject.SetActive(true);}
        else
        {panel26.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==26)
        {panel27.gameObject.SetActive(true);}
        else
        {panel27.gameObject.SetActive(false);}
        // Index 27 shows panel28. Because every block rewrites its panel, the result depends only
        // on the current index, not on what was shown before.
        if(PD.selectedCarIndex==27)
        {panel28.gameObject.SetActive(true);}
        else
        {panel28.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==28)
        {panel29.gameObject.SetActive(true);}
        else
        {panel29.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==29)
        {panel30.gameObject.SetActive(true);}
        else
        {panel30.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==30)
        {panel31.gameObject.SetActive(true);}
        else
        {panel31.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==31)
        {panel32.gameObject.SetActive(true);}
        else
        {panel32.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==32)
        {panel33.gameObject.SetActive(true);}
        else
        {panel33.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==33)
        {panel34.gameObject.SetActive(true);}
        else
        {panel34.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==34)
        {panel35.gameObject.SetActive(true);}
        else
        {panel35.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==35)
        {panel36.gameObject.SetActive(true);}
        else
        {panel36.gameObject.SetActive(false);}
        // Last mapping: index 36 shows panel37. An index of 37 or more, or any negative value,
        // matches no block, so after the pass all panels are hidden.
        if(PD.selectedCarIndex==36)
		{panel37.gameObject.SetActive(true);}
		else
		{panel37.gameObject.SetActive(false);}
    }

    /// <summary>
    /// Repeats Start's pass block for block. Call it after PD.selectedCarIndex changes, because
    /// Start does not run again and the panels would keep showing the old selection.
    /// </summary>
    public void panelOb()
    {
        // This mapping must stay identical to Start's. Editing one method without the other makes
        // the first view differ from later refreshes.
        if(PD.selectedCarIndex==0)
        {panel1.gameObject.SetActive(true);}
        else
        {panel1.gameObject.SetActive(false);}
        // If the index has not changed since the last pass, rewriting the same active states
        // leaves the display as it was.
        if(PD.selectedCarIndex==1)
        {panel2.gameObject.SetActive(true);}
        else
        {panel2.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==2)
        {panel3.gameObject.SetActive(true);}
        else
        {panel3.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==3)
        {panel4.gameObject.SetActive(true);}
        else
        {panel4.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==4)
        {panel5.gameObject.SetActive(true);}
        else
        {panel5.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==5)
        {panel6.gameObject.SetActive(true);}
        else
        {panel6.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==6)
        {panel7.gameObject.SetActive(true);}
        else
        {panel7.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==7)
        {panel8.gameObject.SetActive(true);}
        else
        {panel8.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==8)
        {panel9.gameObject.SetActive(true);}
        else
        {panel9.gameObject.SetActive(false);}
        // Index 9 again selects panel10, so for the same index both methods produce the same
        // single visible panel.
        if(PD.selectedCarIndex==9)
        {panel10.gameObject.SetActive(true);}
        else
        {panel10.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==10)
        {panel11.gameObject.SetActive(true);}
        else
        {panel11.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==11)
        {panel12.gameObject.SetActive(true);}
        else
        {panel12.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==12)
        {panel13.gameObject.SetActive(true);}
        else
        {panel13.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==13)
        {panel14.gameObject.SetActive(true);}
        else
        {panel14.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==14)
        {panel15.gameObject.SetActive(true);}
        else
        {panel15.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==15)
        {panel16.gameObject.SetActive(true);}
        else
        {panel16.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==16)
        {panel17.gameObject.SetActive(true);}
        else
        {panel17.gameObject.SetActive(false);}
        // Example: a change from index 3 to 17 turns panel4 off in its own block and panel18 on
        // here, within the same call.
        if(PD.selectedCarIndex==17)
        {panel18.gameObject.SetActive(true);}
        else
        {panel18.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==18)
        {panel19.gameObject.SetActive(true);}
        else
        {panel19.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==19)
        {panel20.gameObject.SetActive(true);}
        else
        {panel20.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==20)
        {panel21.gameObject.SetActive(true);}
        else
        {panel21.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==21)
        {panel22.gameObject.SetActive(true);}
        else
        {panel22.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==22)
        {panel23.gameObject.SetActive(true);}
        else
        {panel23.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==23)
        {panel24.gameObject.SetActive(true);}
        else
        {panel24.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==24)
        {panel25.gameObject.SetActive(true);}
        else
        {panel25.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==25)
        {panel26.gameObject.SetActive(true);}
        else
        {panel26.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==26)
        {panel27.gameObject.SetActive(true);}
        else
        {panel27.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==27)
        {panel28.gameObject.SetActive(true);}
        else
        {panel28.gameObject.SetActive(false);}
        // An unassigned panel29 would throw here and stop the refresh, leaving panel29 through
        // panel37 unchanged.
        if(PD.selectedCarIndex==28)
        {panel29.gameObject.SetActive(true);}
        else
        {panel29.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==29)
        {panel30.gameObject.SetActive(true);}
        else
        {panel30.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==30)
        {panel31.gameObject.SetActive(true);}
        else
        {panel31.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==31)
        {panel32.gameObject.SetActive(true);}
        else
        {panel32.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==32)
        {panel33.gameObject.SetActive(true);}
        else
        {panel33.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==33)
        {panel34.gameObject.SetActive(true);}
        else
        {panel34.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==34)
        {panel35.gameObject.SetActive(true);}
        else
        {panel35.gameObject.SetActive(false);}
        if(PD.selectedCarIndex==35)
        {panel36.gameObject.SetActive(true);}
        else
        {panel36.gameObject.SetActive(false);}
        // Index 36 selects panel37. For any index outside 0 to 36, this call ends with every panel
        // hidden.
        if(PD.selectedCarIndex==36)
		{panel37.gameObject.SetActive(true);}
		else
		{panel37.gameObject.SetActive(false);}
    }
}
