/*
 * Scales an object up on RecipeAmountChanged, then eases it back each physics step.
 */
using UnityEngine;

public class RecipeBounce : MonoBehaviour
{
    private Vector3 _originalScale;

    public float scale = 1.1f;
    public float reboundSpeed = .05f;

    // Use this for initialization
    void Start ()
    {
        _originalScale = transform.localScale;
    }

    void FixedUpdate()
    {
        // Closes reboundSpeed of the gap each step, so 1.1 toward 1 at 0.05 gives 1.095.
        transform.localScale = transform.localScale + ((_originalScale - transform.localScale) * reboundSpeed); 
    }

    public void RecipeAmountChanged()
    {
        transform.localScale = _originalScale * scale; 
    }
}
