/// <summary>
/// Holds the lab model's river form, land use and four climate or water readings, each with its own
/// min and max bounds, plus groundwater bounds and temperature thresholds; the two events let
/// visual effects react when the river form or land use changes.
/// </summary>
public interface kgILabmodel {

	kgEFlussform flussform { get; set; }

	kgELandnutzung landnutzung { get; set; }

	float temperatur { get; set; } // in °C

	float niederschlag { get; set; } // in mm³ / m²

	float flusswasser { get; set; } // in m/s (Fließgeschwindigkeit)

	float trinkwasser { get; set; } // in mg/l

	float temperaturMin { get; set; }

	float temperaturMax { get; set; }

	float niederschlagMin { get; set; }

	float niederschlagMax { get; set; }

	float flusswasserMin { get; set; }

	float flusswasserMax { get; set; }

	float trinkwasserMin { get; set; }

	float trinkwasserMax { get; set; }

	float grundwasserMin { get; set; }

	float grundwasserMax { get; set; }
    
    float[] temperaturThresholds { get; set; }

    // Eyecandy Integration
    event CallBackDelegate eFlussformChanged;
    event CallBackDelegate eLandnutzungChanged;

}
