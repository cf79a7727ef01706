/*
 * Swaps the _MainTex of a fixed list of materials among three texture sets (texLeto, texOsen,
 * texZima), changes some of their shaders by name, and sets the alpha of the stekloCar colour.
 * Start applies a set chosen by the pogodaR pref. regim0, regim1 and regim2 apply full sets on
 * demand. Night and Day switch the shader of every materialsOkna entry. Because these are Material
 * references, each change reaches every renderer that shares the material.
 */
using UnityEngine;

public class ZamTex : MonoBehaviour
{


	
	
    public Texture[] texLeto;
	public Texture[] texOsen;
	public Texture[] texZima;
	
	/// <summary>
	/// Indexed directly from 0 to 23, so it needs at least 24 entries, as do texLeto and texZima;
	/// texOsen needs at least 3.
	/// </summary>
	public Material[] materials;
	
	public Material[] materialsOkna;
	
	public int pog;
	
	public Material stekloCar;
	
	void Start () 
	{
	
	
		// GetInt returns 0 for a missing key, and 0 or any value other than 1 or 2 leaves every
		// material as it is.
		pog = PlayerPrefs.GetInt("pogodaR");
		
		// Value 1 touches only materials 18 to 21 and the glass alpha; the other materials and all
		// shaders keep whatever state they already had.
		if(pog == 1)
		{
			
			// Each call sets the material's _MainTex property, so the order of each texture array
			// must line up with the material slots.
			materials[18].SetTexture("_MainTex", texOsen[0]);
			
			materials[19].SetTexture("_MainTex", texOsen[1]);
			
			materials[20].SetTexture("_MainTex", texOsen[2]);
			
			// Slot 21 takes texZima[21] here and in regim1, while slots 18 to 20 take the first
			// three texOsen textures.
			materials[21].SetTexture("_MainTex", texZima[21]);
			
			// Rebuilds the colour with the same RGB and only a new alpha: 0 here, 1 for value 2,
			// and 0, 0 and 0.6 in regim0, regim1 and regim2.
			stekloCar.color = new Color(stekloCar.color.r, stekloCar.color.g, stekloCar.color.b, 0);
			
		}
		
		
		
		
		// Value 2 matches regim2 in textures and shaders but gives the glass alpha 1 instead of
		// 0.6.
		if(pog == 2)
		{
			
			materials[0].SetTexture("_MainTex", texZima[0]);
			
			materials[1].SetTexture("_MainTex", texZima[1]);
			
			materials[2].SetTexture("_MainTex", texZima[2]);
			
			materials[3].SetTexture("_MainTex", texZima[3]);
			
			materials[4].SetTexture("_MainTex", texZima[4]);
			
			materials[5].SetTexture("_MainTex", texZima[5]);
			
			materials[6].SetTexture("_MainTex", texZima[6]);
			
			materials[7].SetTexture("_MainTex", texZima[7]);
			
			materials[8].SetTexture("_MainTex", texZima[8]);
			
			materials[9].SetTexture("_MainTex", texZima[9]);
			
			materials[10].SetTexture("_MainTex", texZima[10]);
			
			materials[11].SetTexture("_MainTex", texZima[11]);
			
			materials[12].SetTexture("_MainTex", texZima[12]);
			
			materials[13].SetTexture("_MainTex", texZima[13]);
			
			materials[14].SetTexture("_MainTex", texZima[14]);
			
			materials[15].SetTexture("_MainTex", texZima[15]);
			
			materials[16].SetTexture("_MainTex", texZima[16]);
			
			materials[17].SetTexture("_MainTex", texZima[17]);
			
			materials[18].SetTexture("_MainTex", texZima[18]);
			
			materials[19].SetTexture("_MainTex", texZima[19]);
			
			materials[20].SetTexture("_MainTex", texZima[20]);
			
			materials[21].SetTexture("_MainTex", texZima[21]);
			
			materials[22].SetTexture("_MainTex", texZima[22]);
			
			materials[23].SetTexture("_MainTex", texZima[23]);
			
			
			 // Shader.Find looks shaders up by name at runtime, so each name used here must be a
			 // shader included in the build.
			 materials[2].shader = Shader.Find("Diffuse");
			 
			  materials[4].shader = Shader.Find("Diffuse");
			 
			   materials[5].shader = Shader.Find("Diffuse");
			   
			    materials[15].shader = Shader.Find("Diffuse");
			    
			   materials[16].shader = Shader.Find("Diffuse");
			   
			   
			    materials[3].shader = Shader.Find("Diffuse");
			    
			     materials[6].shader = Shader.Find("Diffuse");
			     
			      materials[7].shader = Shader.Find("Diffuse");
			      
			      materials[11].shader = Shader.Find("Diffuse");
			   
			      stekloCar.color = new Color(stekloCar.color.r, stekloCar.color.g, stekloCar.color.b, 1);
						
		}
	
	
	}
	
	
	/// <summary>
	/// Applies texLeto to all 24 slots. It differs from regim1 in slots 18 to 21 and in slots 3, 6,
	/// 7 and 11, which get Diffuse here and Standard (Specular setup) there.
	/// </summary>
	public void regim0 () 
	{
							
							
			materials[0].SetTexture("_MainTex", texLeto[0]);
			
			materials[1].SetTexture("_MainTex", texLeto[1]);
			
			materials[2].SetTexture("_MainTex", texLeto[2]);
			
			materials[3].SetTexture("_MainTex", texLeto[3]);
			
			materials[4].SetTexture("_MainTex", texLeto[4]);
			
			materials[5].SetTexture("_MainTex", texLeto[5]);
			
			materials[6].SetTexture("_MainTex", texLeto[6]);
			
			materials[7].SetTexture("_MainTex", texLeto[7]);
			
			materials[8].SetTexture("_MainTex", texLeto[8]);
			
			materials[9].SetTexture("_MainTex", texLeto[9]);
			
			materials[10].SetTexture("_MainTex", texLeto[10]);
			
			materials[11].SetTexture("_MainTex", texLeto[11]);
			
			materials[12].SetTexture("_MainTex", texLeto[12]);
			
			materials[13].SetTexture("_MainTex", texLeto[13]);
			
			materials[14].SetTexture("_MainTex", texLeto[14]);
			
			materials[15].SetTexture("_MainTex", texLeto[15]);
			
			materials[16].SetTexture("_MainTex", texLeto[16]);
			
			materials[17].SetTexture("_MainTex", texLeto[17]);
			
			materials[18].SetTexture("_MainTex", texLeto[18]);
			
			materials[19].SetTexture("_MainTex", texLeto[19]);
			
			materials[20].SetTexture("_MainTex", texLeto[20]);
			
			materials[21].SetTexture("_MainTex", texLeto[21]);
			
			materials[22].SetTexture("_MainTex", texLeto[22]);
			
			materials[23].SetTexture("_MainTex", texLeto[23]);
			
			 // Slots 2, 4, 5 and 15 use Diffuse Detail in regim0 and regim1, and Diffuse in regim2
			 // and in Start's value 2.
			 materials[2].shader = Shader.Find("Diffuse Detail");
			 
			  materials[4].shader = Shader.Find("Diffuse Detail");
			 
			   materials[5].shader = Shader.Find("Diffuse Detail");
			   
			    materials[15].shader = Shader.Find("Diffuse Detail");
			   
			    
			   // Slot 16 goes to Standard here and in regim1, but to Diffuse in regim2 and in
			   // Start's value 2.
			   materials[16].shader = Shader.Find("Standard");
			   
			   
			    materials[3].shader = Shader.Find("Diffuse");
			    
			     materials[6].shader = Shader.Find("Diffuse");
			     
			      materials[7].shader = Shader.Find("Diffuse");
			      
			      materials[11].shader = Shader.Find("Diffuse");
			      
	       
	        stekloCar.color = new Color(stekloCar.color.r, stekloCar.color.g, stekloCar.color.b, 0);
			
	}
	
	
	
	
	
	
	
	/// <summary>
	/// Like regim0, except that slots 18 to 20 take texOsen[0..2], slot 21 takes texZima[21], and
	/// slots 3, 6, 7 and 11 use Standard (Specular setup). This is the same texture mapping Start
	/// gives slots 18 to 21 for value 1.
	/// </summary>
	public void regim1()
	{
	
	
			    materials[0].SetTexture("_MainTex", texLeto[0]);
			
			materials[1].SetTexture("_MainTex", texLeto[1]);
			
			materials[2].SetTexture("_MainTex", texLeto[2]);
			
			materials[3].SetTexture("_MainTex", texLeto[3]);
			
			materials[4].SetTexture("_MainTex", texLeto[4]);
			
			materials[5].SetTexture("_MainTex", texLeto[5]);
			
			materials[6].SetTexture("_MainTex", texLeto[6]);
			
			materials[7].SetTexture("_MainTex", texLeto[7]);
			
			materials[8].SetTexture("_MainTex", texLeto[8]);
			
			materials[9].SetTexture("_MainTex", texLeto[9]);
			
			materials[10].SetTexture("_MainTex", texLeto[10]);
			
			materials[11].SetTexture("_MainTex", texLeto[11]);
			
			materials[12].SetTexture("_MainTex", texLeto[12]);
			
			materials[13].SetTexture("_MainTex", texLeto[13]);
			
			materials[14].SetTexture("_MainTex", texLeto[14]);
			
			materials[15].SetTexture("_MainTex", texLeto[15]);
			
			materials[16].SetTexture("_MainTex", texLeto[16]);
			
			materials[17].SetTexture("_MainTex", texLeto[17]);
			
			materials[18].SetTexture("_MainTex", texOsen[0]);
			
			materials[19].SetTexture("_MainTex", texOsen[1]);
			
			materials[20].SetTexture("_MainTex", texOsen[2]);
			
			materials[21].SetTexture("_MainTex", texZima[21]);
			
			materials[22].SetTexture("_MainTex", texLeto[22]);
			
			materials[23].SetTexture("_MainTex", texLeto[23]);
			
			 materials[2].shader = Shader.Find("Diffuse Detail");
			 
			  materials[4].shader = Shader.Find("Diffuse Detail");
			 
			   materials[5].shader = Shader.Find("Diffuse Detail");
			   
			    materials[15].shader = Shader.Find("Diffuse Detail");
			   
			    
			   materials[16].shader = Shader.Find("Standard");
			   
			   
			    materials[3].shader = Shader.Find("Standard (Specular setup)");
			    
			     materials[6].shader = Shader.Find("Standard (Specular setup)");
			     
			      materials[7].shader = Shader.Find("Standard (Specular setup)");
			      
			      materials[11].shader = Shader.Find("Standard (Specular setup)");
			   
			      stekloCar.color = new Color(stekloCar.color.r, stekloCar.color.g, stekloCar.color.b, 0);
	


	
	}
	
	
	
	
	
	
	/// <summary>
	/// Applies texZima to all 24 slots and Diffuse to all nine shader-switched slots, the same as
	/// Start's value 2 apart from the glass alpha.
	/// </summary>
	public void regim2()
	{
	
	
			    materials[0].SetTexture("_MainTex", texZima[0]);
			
			materials[1].SetTexture("_MainTex", texZima[1]);
			
			materials[2].SetTexture("_MainTex", texZima[2]);
			
			materials[3].SetTexture("_MainTex", texZima[3]);
			
			materials[4].SetTexture("_MainTex", texZima[4]);
			
			materials[5].SetTexture("_MainTex", texZima[5]);
			
			materials[6].SetTexture("_MainTex", texZima[6]);
			
			materials[7].SetTexture("_MainTex", texZima[7]);
			
			materials[8].SetTexture("_MainTex", texZima[8]);
			
			materials[9].SetTexture("_MainTex", texZima[9]);
			
			materials[10].SetTexture("_MainTex", texZima[10]);
			
			materials[11].SetTexture("_MainTex", texZima[11]);
			
			materials[12].SetTexture("_MainTex", texZima[12]);
			
			materials[13].SetTexture("_MainTex", texZima[13]);
			
			materials[14].SetTexture("_MainTex", texZima[14]);
			
			materials[15].SetTexture("_MainTex", texZima[15]);
			
			materials[16].SetTexture("_MainTex", texZima[16]);
			
			materials[17].SetTexture("_MainTex", texZima[17]);
			
			materials[18].SetTexture("_MainTex", texZima[18]);
			
			materials[19].SetTexture("_MainTex", texZima[19]);
			
			materials[20].SetTexture("_MainTex", texZima[20]);
			
			materials[21].SetTexture("_MainTex", texZima[21]);
			
			materials[22].SetTexture("_MainTex", texZima[22]);
			
			materials[23].SetTexture("_MainTex", texZima[23]);
			
			
			 materials[2].shader = Shader.Find("Diffuse");
			 
			  materials[4].shader = Shader.Find("Diffuse");
			 
			   materials[5].shader = Shader.Find("Diffuse");
			   
			    materials[15].shader = Shader.Find("Diffuse");
			    
			   materials[16].shader = Shader.Find("Diffuse");
			   
			   
			    materials[3].shader = Shader.Find("Diffuse");
			    
			     materials[6].shader = Shader.Find("Diffuse");
			     
			      materials[7].shader = Shader.Find("Diffuse");
			      
			      materials[11].shader = Shader.Find("Diffuse");
			   
			      stekloCar.color = new Color(stekloCar.color.r, stekloCar.color.g, stekloCar.color.b, 0.6f);
	
	
	
	}
	
	
	/// <summary>
	/// Only shaders change; the textures of materialsOkna are left alone, and an empty array does
	/// nothing.
	/// </summary>
	public void Night()
	{
	
	
			for (int i = 0; i < materialsOkna.Length; i++) 
			{
				
				materialsOkna[i].shader = Shader.Find("Standard");
				
			}
		
	}
	
	
	
	/// <summary>
	/// Sets every materialsOkna entry to Diffuse, the counterpart of Night's Standard.
	/// </summary>
	public void Day()
	{
	
	
			for (int i = 0; i < materialsOkna.Length; i++) 
			{
				
				materialsOkna[i].shader = Shader.Find("Diffuse");
				
			}
	
	
	}
	
	
	/// <summary>
	/// Nothing runs per frame; materials change only in Start and when the public methods are
	/// called.
	/// </summary>
	void Update () 
	{
	
	
	}
	
	
	

}
