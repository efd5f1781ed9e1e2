/*
 * Moves a cut-off point back and forth between two positions on every material under this object,
 * by writing a _CutOffPoint vector to each one. Start gathers the materials once. Update then
 * moves a progress value up and down and sets the interpolated point.
 */
using UnityEngine;
using System.Collections.Generic;

public class kgShrinkAnimation : MonoBehaviour
{

    private float _progres = 0;
    public Vector3 fromCutOffPoint = Vector3.zero;
    public Vector3 toCutOffPoint = Vector3.zero;
    private List<Material> _mats = new List<Material>();

    private bool _up = true;

    // Use this for initialization
    void Start()
    {
        List<MeshRenderer> renderers = kgFrameworkHelpers.getAllComponentsInTransform<MeshRenderer>(transform);
        foreach (MeshRenderer rend in renderers)
        {
            // Renderer.materials returns per-renderer material instances, so the changes here do
            // not alter shared material assets.
            foreach (Material mat in rend.materials)
            {
                Debug.Log("check mat");
                this._mats.Add(mat);
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
        if (this._up)
        {
            // At 0.5 per second one sweep takes about two seconds. Progress can pass 1 or drop
            // below 0 by one frame's step, but Vector3.Lerp clamps it.
            this._progres += Time.deltaTime * 0.5f;
            if (this._progres > 1)
            {
                this._up = false;
            }
        }
        else
        {
            this._progres -= Time.deltaTime * 0.5f;
            if (this._progres <= 0)
            {
                this._up = true;
            }
        }
        foreach (Material mat in this._mats)
        {
            mat.SetVector("_CutOffPoint", Vector3.Lerp(fromCutOffPoint, toCutOffPoint, this._progres));
        }
    }
}
