/*
 * Draws the water levels. Each frame it moves the river and groundwater transforms between their
 * low and high positions by the model's fractions, sets the flood flag and picks a water-level
 * state. It then places bank follower transforms on a Bezier curve according to that state. It
 * also owns a polygon mesh built from 48 samples of meshCurve plus two bottom points; Start
 * creates the mesh and updateMesh rebuilds it at the end of each update.
 */
using UnityEngine;

[RequireComponent(typeof(kgWasserspiegelmodel))]
public class kgWasserspiegelmodelWasserhoeheVC : kgAComponentViewController<kgIWasserspiegelmodel> {

    public Transform flusswasser;
    public Transform grundwasser;

    public Transform flussFollowerRight;
    public Transform flussFollowerLeft;
    public Transform grundwasserFollowerRight;
    public Transform grundwasserFollowerLeft;
    public BezierCurve flussFormRight;
    /// <summary>
    /// Sized at 50 in Start: indices 0–47 follow meshCurve, and 48 and 49 close the shape at the
    /// bottom.
    /// </summary>
    private Vector3[] wasserformMeshVertices;
    public BezierCurve meshCurve;
    public MeshFilter meshFilter;

    private Mesh _wasserformMesh;

    /// <summary>
    /// Height band above the groundwater surface. It separates a losing stream from a disconnected
    /// one, and it is where the followers rest when the river is not connected.
    /// </summary>
    public float anziehDistanz = 2.0f;
    /// <summary>
    /// River level fraction above which flood is set. The next field is the groundwater fraction
    /// below which, with an empty river, the state is drought.
    /// </summary>
    public float flussWasserFloodPercent = 0.68f;
    public float grundWasserDroughtPercent = 0.4f;

    public Vector3 flusswasserLow = Vector3.zero;
    public Vector3 flusswasserHigh = Vector3.zero;
    public Vector3 grundwasserLow = Vector3.zero;
    public Vector3 grundwasserHigh = Vector3.zero;

    public kgWasserspiegelmodelWasserhoeheVC()
    {

    }

    public void Awake()
    {
        base.Awake();

        this.entity = this.GetComponent<kgWasserspiegelmodel>();

    }

    public void Start()
    {
        // setVerticePositions must run before triangulation, and vertices are assigned before
        // triangles so the indices refer to existing vertices.
        this.wasserformMeshVertices = new Vector3[50];
        this.setVerticePositions();

        Vector2[] meshVerticeVec2 = new Vector2[wasserformMeshVertices.Length];
        for (int i = 0; i < meshVerticeVec2.Length; i++)
        {
            meshVerticeVec2[i] = new Vector2(wasserformMeshVertices[i].x, wasserformMeshVertices[i].y);
        }

        // Triangulates the outline projected onto x and y, dropping z.
        Triangulator tr = new Triangulator(meshVerticeVec2);

        int[] triangles = tr.Triangulate();

        this._wasserformMesh = new Mesh();

        this._wasserformMesh.vertices = wasserformMeshVertices;

        this._wasserformMesh.triangles = triangles;
        
        meshFilter.GetComponent<MeshRenderer>().sortingOrder = 7;

        this.meshFilter.mesh = this._wasserformMesh;
    }

    public override void update(float dTime)
    {
        // Levels are 0..1 fractions, so 0 puts a surface at its low position and 1 at its high
        // one.
        this.flusswasser.localPosition = Vector3.Lerp(flusswasserLow, flusswasserHigh, entity.flusswasserspiegel);

        this.grundwasser.localPosition = Vector3.Lerp(grundwasserLow, grundwasserHigh, entity.grundwasserspiegel);

        // The comparison is strict: with the default 0.68, a level of 0.68 is not a flood but 0.7
        // is.
        if (entity.flusswasserspiegel > flussWasserFloodPercent)
        {
            entity.flood = true;
        }
        else
        {
            entity.flood = false;
        }

        // Checked in order, and the first match wins, so drought beats every other state.
        // Otherwise a groundwater top below the river surface but above flusswasserLow.y gives
        // bank storage, and one within anziehDistanz below it gives a losing stream. A dry river
        // is reported only when groundwater is further down than that.
        if (entity.grundwasserspiegel < grundWasserDroughtPercent && entity.flusswasserspiegel == 0f)
        {
            entity.wasserspiegelState = kgEWasserspiegelState.DROUGHT;
        }
        else if (this.flusswasser.position.y <= this.grundwasser.position.y)
        {
            entity.wasserspiegelState = kgEWasserspiegelState.GAININGSTREAM;
        }
        else if (this.grundwasser.position.y > this.flusswasserLow.y)
        {
            entity.wasserspiegelState =  kgEWasserspiegelState.BANKSTORAGE;
        }
        else if (this.grundwasser.position.y + anziehDistanz > this.flusswasserLow.y)
        {
            entity.wasserspiegelState =  kgEWasserspiegelState.LOSINGSTREAM;
        }
        else if (entity.flusswasserspiegel == 0f)
        {
            entity.wasserspiegelState = kgEWasserspiegelState.DRYRIVER;
        }
        else
        {
            entity.wasserspiegelState = kgEWasserspiegelState.DISCONNECTEDSTREAM;
        }

        // Right bank point at the river surface height; the left one mirrors it across x = 0.
        Vector3 rPoint = this.getBezierPointByY(this.flussFormRight, this.flusswasser.position.y);
        Vector3 lPoint = new Vector3(-rPoint.x, rPoint.y, rPoint.z);

        // The chain above always assigns one of six states, so exactly one case here runs.
        switch (entity.wasserspiegelState)
        {
            case kgEWasserspiegelState.DISCONNECTEDSTREAM:
            case kgEWasserspiegelState.DROUGHT:
            case kgEWasserspiegelState.DRYRIVER:
                // When the river is not connected, the followers sit anziehDistanz above the
                // groundwater surface and keep the curve's x and z.
                this.flussFollowerRight.localPosition = new Vector3(rPoint.x, this.grundwasser.localPosition.y + this.anziehDistanz, rPoint.z);
                this.flussFollowerLeft.localPosition = new Vector3(lPoint.x, this.grundwasser.localPosition.y + this.anziehDistanz, lPoint.z);
                this.flussFollowerRight.localRotation = Quaternion.identity;
                this.flussFollowerLeft.localRotation = Quaternion.identity;
                break;
            case kgEWasserspiegelState.GAININGSTREAM:
                this.flussFollowerRight.localPosition = rPoint;
                this.flussFollowerLeft.localPosition = lPoint;
                this.flussFollowerRight.localRotation = Quaternion.identity;
                this.flussFollowerLeft.localRotation = Quaternion.identity;
                break;
            case kgEWasserspiegelState.LOSINGSTREAM:
            case kgEWasserspiegelState.BANKSTORAGE:
                this.flussFollowerRight.localPosition = rPoint;
                this.flussFollowerLeft.localPosition = lPoint;
                // The right follower turns by -45° and the left by +45° about the z axis,
                // mirroring each other.
                this.flussFollowerRight.localRotation = Quaternion.AngleAxis(-45, Vector3.forward);
                this.flussFollowerLeft.localRotation = Quaternion.AngleAxis(45, Vector3.forward);
                break;
        }

        // Only the height follows the groundwater; x and z stay as they are.
        this.grundwasserFollowerRight.localPosition = new Vector3(grundwasserFollowerRight.localPosition.x, grundwasser.localPosition.y, grundwasserFollowerRight.localPosition.z);
        this.grundwasserFollowerLeft.localPosition = new Vector3(grundwasserFollowerLeft.localPosition.x, grundwasser.localPosition.y, grundwasserFollowerLeft.localPosition.z);

        this.updateMesh();
    }

    /// <summary>
    /// Samples the curve at accuracy + 1 evenly spaced parameters from 0 to 1, a step of 0.005 with
    /// the default 200. Returns the first point, offset by meshCurve's position, whose y reaches
    /// the target; if none does, the start point is returned.
    /// </summary>
    private Vector3 getBezierPointByY(BezierCurve curve, float y, int accuracy = 200)
    {
        
        for (int i = 0; i <= accuracy; i++)
        {
            float t = (float)i / accuracy;

            Vector3 point = curve.GetPointAt(t) - this.meshCurve.transform.position;

            if (point.y >= y)
            {
                return point;
            }
        }
        return curve.GetPointAt(0) - this.meshCurve.transform.position;
    }

    private void updateMesh()
    {
        // Skipped until Start has created the mesh.
        if (this._wasserformMesh != null)
        {
            this.setVerticePositions();

            Vector2[] meshVerticeVec2 = new Vector2[wasserformMeshVertices.Length];
            for (int i = 0; i < meshVerticeVec2.Length; i++)
            {
                meshVerticeVec2[i] = new Vector2(wasserformMeshVertices[i].x, wasserformMeshVertices[i].y);
            }

            Vector2[] uvs = new Vector2[wasserformMeshVertices.Length];
            for (int u = 0; u < uvs.Length; u++)
            {
                uvs[u] = new Vector2(wasserformMeshVertices[u].x, wasserformMeshVertices[u].y);
            }
            this._wasserformMesh.uv = uvs;

            Triangulator tr = new Triangulator(meshVerticeVec2);

            int[] triangles = tr.Triangulate();

            
            // The vertex count stays 50, so setting vertices before triangles keeps every index
            // valid.
            this._wasserformMesh.vertices = this.wasserformMeshVertices;
            this._wasserformMesh.triangles = triangles;

            // Bounds are recomputed so that culling uses the changed shape.
            this._wasserformMesh.RecalculateNormals();
            this._wasserformMesh.RecalculateBounds();

        }
    }

    private void setVerticePositions()
    {
        for (int i = 0; i < this.wasserformMeshVertices.Length - 2; i++)
        {
            // With 50 vertices the divisor is 47. So i = 0 samples t = 0 and i = 47 samples t = 1,
            // spreading 48 points over the whole curve, each made relative to meshCurve's
            // position.
            wasserformMeshVertices[i] = (this.meshCurve.GetPointAt(Mathf.Clamp01((float)i / (this.wasserformMeshVertices.Length - 3))) - this.meshCurve.transform.position);
        }

        // The two closing points sit at grundwasserLow height under the right and left groundwater
        // followers, right first.
        this.wasserformMeshVertices[wasserformMeshVertices.Length - 2] = new Vector3(this.grundwasserFollowerRight.localPosition.x, this.grundwasserLow.y, this.grundwasserFollowerRight.localPosition.z);
        this.wasserformMeshVertices[wasserformMeshVertices.Length - 1] = new Vector3(this.grundwasserFollowerLeft.localPosition.x, this.grundwasserLow.y, this.grundwasserFollowerLeft.localPosition.z);
    }
}
