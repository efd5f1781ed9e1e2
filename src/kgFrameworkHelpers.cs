using UnityEngine;
using System.IO;
using System.Collections.Generic;

public static class kgFrameworkHelpers {

	/// <summary>
	/// Setzt entity an jedem kgAComponentViewController{T} auf go und seinen Kindern, auch inaktiven.
	/// </summary>
	public static void addEntityToAllViewControllersOnGameObject<T>(T entity, GameObject go) {
		foreach (kgAComponentViewController<T> vc in go.GetComponentsInChildren<kgAComponentViewController<T>>(true)) {
			vc.entity = entity;
		}
	}

	public static void writeFile(List<string> lines, string path) {
		File.WriteAllLines(path, lines);
	}

	/// <summary>
	/// Liefert den Wert der Zeile key=value oder string.Empty.
	/// </summary>
	public static string readFromConfigFile(string path, string key) {
		foreach (string line in File.ReadAllLines(path)) {
			string[] parts = line.Split('=');
			if (parts.Length == 2 && parts[0] == key) {
				return parts[1];
			}
		}
		return string.Empty;
	}

	/// <summary>
	/// Ersetzt die Zeile key=value oder fügt sie hinzu.
	/// </summary>
	public static void writeToConfigFile(string path, string key, string value) {
		List<string> lines = new List<string>(File.ReadAllLines(path));
		int index = lines.FindIndex(line => line.Split('=')[0] == key);
		if (index >= 0) {
			lines[index] = key + "=" + value;
		} else {
			lines.Add(key + "=" + value);
		}
		writeFile(lines, path);
	}

	public static List<T> getAllComponentsInTransform<T>(Transform t) {
		return new List<T>(t.GetComponentsInChildren<T>(true));
	}
}
