using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level's products (such as 384, raw meat) and the making of one in the world.
/// </summary>
public class productMgr : MonoBehaviour
{
    public static productMgr instance;

    public List<FactoryInfo> factoryInfos = new List<FactoryInfo>();

    private void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// The products of that product id.
    /// </summary>
    public List<FactoryInfo> GetProzuctLsit(int productId)
    {
        return this.factoryInfos.FindAll(info => info.productId == productId);
    }

    /// <summary>
    /// The product at pos, turned by angle, not shown yet: a sprite with a body and its food's
    /// animator.
    /// </summary>
    public GameObject ProduceProduct(Vector3 pos, float angle, FactoryInfo info)
    {
        GameObject product = new GameObject(info.name);
        product.SetActive(false);
        product.transform.position = pos;
        product.transform.localEulerAngles = new Vector3(0f, 0f, angle);
        product.AddComponent<SpriteRenderer>();
        product.AddComponent<Rigidbody>();
        product.AddComponent<Wetfood>().anim = product.AddComponent<Animator>();
        return product;
    }
}
