/*
 * Spawns short-lived copies of a template UI graphic that drift by positionOffset, scale towards a
 * target and recolour along a gradient. Awake hides the template. emit takes a pooled copy, or
 * instantiates one as the template's sibling, optionally sets its text, and starts a coroutine
 * that animates it for duration seconds. Afterwards the copy is hidden and returned to the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
public class kgUIParticles : MonoBehaviour
{
public MaskableGraphic particleTemplate;
public float duration = 0.5f;
public Vector2 positionOffset = Vector2.zero;
public Vector3 scaleTo = Vector3.zero;
public Gradient colorOverTime = new Gradient();
private Stack<MaskableGraphic> _pool = new Stack<MaskableGraphic>();
public void Awake()
{
 particleTemplate.gameObject.SetActive(false);
}
public void emit()
{
 emit(string.Empty);
}
public void emit(string text)
{
 emit(text,Vector3.zero);
}
public void emit(string text, Vector3 overrideScaleOffset)
{
 // The pool only grows when empty, so its size ends up equal to the most particles ever alive at
 // once.
 if(_pool.Count == 0)
 {
  MaskableGraphic item = Instantiate(particleTemplate);
  item.gameObject.SetActive(true);
  item.rectTransform.SetParent(particleTemplate.rectTransform.parent,false);
  _pool.Push(item);
 }
 MaskableGraphic particle = _pool.Pop();
 particle.gameObject.SetActive(true);
 // With empty text a reused copy keeps whatever text it showed last time.
 if(text != string.Empty)
 {
  // try to get text template, when it fails the user didnt use a template with a text but something else... then what are we suppose to do
  if(particleTemplate is Text)
   ((Text)particle).text = text;
  else if(particle.GetComponentInChildren<Text>() != null)
   particle.GetComponentInChildren<Text>().text = text;
  else
   kgAGame.instance.logger.error("Particle template is not a text.",this,kgELogMsgTag.ALL);
  
 }
 // A zero override means use scaleTo.
 StartCoroutine(particleRoutine(particle,(overrideScaleOffset == Vector3.zero) ? scaleTo : overrideScaleOffset));
}
IEnumerator particleRoutine(MaskableGraphic particle,Vector3 scale)
{
 float progres = 0;
 // Every copy starts from the template's current position and scale.
 Vector2 startPos = particleTemplate.rectTransform.anchoredPosition;
 Vector3 startScale = particleTemplate.rectTransform.localScale;
 while(progres < 1.0f)
 {
  particle.rectTransform.anchoredPosition = Vector2.Lerp(startPos,startPos + positionOffset,progres);
  particle.rectTransform.localScale = Vector3.Lerp(startScale,scale,progres);
  particle.color = colorOverTime.Evaluate(progres);
  // Progress steps by deltaTime/duration; duration 0.5 at 60 fps takes about 30 frames, and the
  // loop ends before progress 1 is drawn.
  progres += Time.deltaTime / duration;
  yield return null;
 }
 particle.gameObject.SetActive(false);
 _pool.Push(particle);
}
}
