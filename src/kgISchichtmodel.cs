/*
 * Exposes a single readable and writable float, abdeckung.
 */
using UnityEngine;

public interface kgISchichtmodel {

    float abdeckung { get; set; }
}
