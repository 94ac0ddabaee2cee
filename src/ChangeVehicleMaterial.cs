/*
 * Applies the stored car design to this object's renderer. The integer saved under "CarDesign"
 * picks one of eight body materials loaded from Resources, and any other value falls back to the
 * first. Start applies the choice once in every scene. Update repeats the same lookup each frame,
 * but only while the scene at build index 0 is loaded, so a new choice saved there shows on the
 * model without a reload.
 */
using UnityEngine;

public class ChangeVehicleMaterial : MonoBehaviour
{
	/// <summary>
	/// Holds the material last loaded; it is reassigned before every use, so nothing carries over
	/// between frames.
	/// </summary>
	private Material CarMaterial;

	
	void Start()
	{
		switch (PlayerPrefs.GetInt("CarDesign"))
		{
		case 1:

			CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;

			break;

		case 2:

			CarMaterial = Resources.Load("CarMaterials/car_body 2") as Material;

			break;

		case 3:

			CarMaterial = Resources.Load("CarMaterials/car_body 3") as Material;
		
			break;
		
		case 4:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 4") as Material;
		
			break;
		
		case 5:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 5") as Material;
		
			break;
		
		case 6:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 6") as Material;
		
			break;
		
		case 7:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 7") as Material;
		
			break;

		case 8:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 8") as Material;
		
			break;

		// Values outside 1–8 land here; a fresh install, where GetInt returns 0, gets "car_body
		// 1".
		default:
		
			CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
		
			break;

		}

			GetComponent<Renderer>().material = CarMaterial;
	
	}
	
	void Update()
	{
		// Outside scene 0 this block is skipped, and the material set in Start stays.
		if (Application.loadedLevel == 0)
		{
			switch (PlayerPrefs.GetInt("CarDesign"))
			{
			case 1:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
				
				break;
				
			case 2:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 2") as Material;
				
				break;
				
			case 3:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 3") as Material;
				
				break;
				
			case 4:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 4") as Material;
				
				break;
				
			case 5:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 5") as Material;
				
				break;
				
			case 6:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 6") as Material;
				
				break;
				
			case 7:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 7") as Material;
				
				break;
				
			case 8:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 8") as Material;
				
				break;
				
			default:
				
				CarMaterial = Resources.Load("CarMaterials/car_body 1") as Material;
				
				break;
				
			}
			
			GetComponent<Renderer>().material = CarMaterial;
		}
	}
}
