/// <summary>
/// Schnittstellenspezifikation für ein <see cref="kgIEntityManager"/>
/// </summary>
public interface kgIEntityManager {

	/// <summary>
	/// Fügt ein <see cref="kgIEntity"/> dem <see cref="kgIEntityManager"/> hinzu. 
	/// </summary>
	/// <param name="entity">Dem <see cref="kgIEntityManager"/> hinzuzufügendes <see cref="kgIEntity"/></param>
	void addEntity(kgIEntity entity);

	/// <summary>
	/// Entfern ein <see cref="kgIEntity"/> aus dem <see cref="kgIEntityManager"/>
	/// </summary>
	/// <param name="entity">Aus dem <see cref="kgIEntityManager"/> zu entfernendes <see cref="kgIEntity"/>.</param>
	void removeEntity(kgIEntity entity);

	/// <summary>
	/// Ruft die <see cref="kgIEntity.update(float)"/>-Methode jedes registrierten <see cref="kgIEntity"/> auf.
	/// </summary>
	/// <param name="dTime">Zeit, die seit dem letzten <see cref="update(float)"/>-Aufruf vergangen ist.</param>
	void updateAllEntities(float dTime);
}
