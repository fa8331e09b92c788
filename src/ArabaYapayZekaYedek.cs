using System;
using System.IO;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class ArabaYapayZekaYedek : MonoBehaviour {
	
	public GameObject Karo;
	
	public object gaz;
	public object don;
	public object fren;
	public object yon;
	public string filePath = "yol2.txt";
	public int deneme = 3;
	public object hiz;
	public WheelCollider wheelOn1;
	public WheelCollider wheelOn2;
	public WheelCollider wheelOn3;
	public WheelCollider wheelOn4;
	public WheelCollider wheelArka1;
	public WheelCollider wheelArka2;
	public WheelCollider wheelArka3;
	public WheelCollider wheelArka4;
	public StreamWriter sw;
	public object x;
	public object z;
	public Vector2[,] od= new Vector2[300, 300]; // Dönüþ oranlarý
	public Vector2[,] og = new Vector2[300, 300];  // Gaz oranlarý
	public Vector2[,] of = new Vector2[300, 300]; // Fren oranlarý
	public Vector2[,] sayac = new Vector2[300, 300]; //Kaç sefer gelinmiþ
	public Vector2[,] oy = new Vector2[300, 300];   //Yön Oraný
	public Vector2[,] oh = new Vector2[300, 300];    //Hýz oraný	
	public int i;
	public int j;
	private int ikayit = 0;     // Bir önceki koordinat bilgisi 
	private int jkayit = 0;     // Bir önceki koordinat bilgisi 
	private float donKayit = 0; // Bulunduðu Karedeki Dönüþ oraný
	private float gazKayit = 0; // Bulunduðu Karedeki Gaz oraný
	private float frenKayit = 0; // Bulunduðu Karedeki Fren oraný
	private int say = 0; // Bulunduðu Karedeki Geçiþ sayýsý
	private float yonKayit = 0; // Bulunduðu Karedeki Yön oraný
	private float hizKayit = 0; // Bulunduðu Karedeki Hýz oraný
	public object temp;
	public object temp2;
	public object donusHiz;
	public object EnCokDon;
	public object yonFark;
	public float KarodanKaroyaZaman=0;
	public int[] ionceki;
	public int[] jonceki;

	
	
	public void Start (){
		
		for(int counter=0;counter < 5; counter ++) {
			ionceki[counter]=0;
			jonceki[counter]=0;
		}
		ionceki[0]=0; jonceki[0]=0;
		ionceki[1]=0; jonceki[1]=0;
		ionceki[2]=0; jonceki[2]=0;
		ionceki[3]=0; jonceki[3]=0;
		ionceki[4]=0; jonceki[4]=0;

		// Text dosyasýndaki ortalama deðerlere satýr satýr okuma yapýyor ve ona uygun hareket ediyor.
		// Gerçek bir hayatta mantýklý olmayabilir ama oyunda çalýþýyor, :)
		
		StreamReader theReader = File.OpenText(filePath);
		
		temp =theReader.ReadLine();
		for(int counter=0;counter < 50000; counter ++) {
		temp =theReader.ReadLine();
		
		if(temp== null) break;
		i=Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
		temp =theReader.ReadLine();
		j=Convert.ToInt32(UnityBuiltins.parseFloat((string)temp));
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		od[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		og[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		of[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		sayac[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		oy[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		temp2=UnityBuiltins.parseFloat((string)temp);
		oh[i,j] = new Vector2(Convert.ToSingle(temp2),0);
		temp =theReader.ReadLine();
		

		Instantiate(Karo, new Vector3(i*10+5,0,j*10+5), Quaternion.identity);
		
		
		}
		theReader.Close();


	}
	
	
	public void Update (){
		
		if (Input.GetKey(KeyCode.Escape) ) {
		
			od = null;
			og = null;
			of = null;
			sayac = null;
			oy = null;
			oh = null;
			

		}
		
		donusHiz = wheelOn1.rpm; //Arabanýn bulunduðu andaki dönüþ hýzýný alýyoruz.

		//Arabanýn aktüel koordinatý

		z =transform.position.z;	
		x =transform.position.x;
		
		//Arabanýn aktuel Yönü
		yon= transform.eulerAngles.y;
		
		//Arabanýn aktuel Hýzý
		hiz= transform.rigidbody.velocity.magnitude;
		
		//Arabanýn koordinatýný 10 a bölüp integer buluyor.
		i=Convert.ToInt32(( Convert.ToSingle(x)-( Convert.ToSingle(x)%10))/10);
		j=Convert.ToInt32(( Convert.ToSingle(z)-( Convert.ToSingle(z)%10))/10);
		
		ZamanaBak(); //5 saniye önce geçtiði yoldan geçmesini saðlýyormuþsunuzcasýna, bu sefer aktüel hata yapýyorsa ona kýzýp o uyarlama yapýyoruz.
		
		//Arabanýn ayný karede gelip gitmiyor ve gelince gaz oranlarýný deðiþtiriyor bu yüzden.
		if(ikayit != i || jkayit != j){
			
			
			KarodanKaroyaZaman=Time.time;
			ionceki[4]=ionceki[3];
			jonceki[4]=jonceki[3];
			ionceki[3]=ionceki[2];
			jonceki[3]=jonceki[2];
			ionceki[2]=ionceki[1];
			jonceki[2]=jonceki[1];
			ionceki[1]=ikayit;
			jonceki[1]=jkayit;
			ikayit = i;
			jkayit = j;
			if (sayac != null) {
			say = (int)sayac[i,j].x;
			if(say ==0) say =1;
			if(say!=1)say =say -1;
			gazKayit = og[i,j].x/say;
			donKayit = od[i,j].x/say;
			frenKayit = of[i,j].x/say;
			yonKayit = oy[i,j].x/say;
			hizKayit = oh[i,j].x/say;
			}
			Debug.Log("don " + donKayit + "yon " + yonKayit + "say " + say);
			
		}
		gaz = UnityEngine.Random.Range( 0.95f, 1.05f ) * gazKayit + (Convert.ToSingle(hiz)-hizKayit);
		
		if( Convert.ToSingle(donusHiz) < 100 && Convert.ToSingle(gaz) < 300 ) gaz =400f; // Eðer araba çok sert bir dönüþ yapýyorsa çýkýþý 400 rpm civarýna getiriyoruz, gaz rpm azalabiliyor.
		if( Time.time < 2) gaz=1000f;

		
		//Burada da ayný.
		fren = UnityEngine.Random.Range( 0.95f, 1.05f ) * frenKayit;
		
		//Araba çok dönerse düze alýyoruz
		EnCokDon = 40 - (Convert.ToSingle(donusHiz)/11.11f); 
		//Arabanýn normalden saparaktan yoldan çýktýðý durumlarda aracý yola almaya çalýþýyoruz
		yonFark = yonKayit-Convert.ToSingle(yon);
		if (Convert.ToSingle(yonFark) > 180) don = donKayit +Convert.ToSingle(yonFark) -360;
		
		if (Convert.ToSingle(yonFark) <= 180 && Convert.ToSingle(yonFark) > -180)don = donKayit + Convert.ToSingle(yonFark);
		
		if (Convert.ToSingle(yonFark) <= -180) don = donKayit + Convert.ToSingle(yonFark)+360;
		
		if(Convert.ToSingle(don) >Convert.ToSingle(EnCokDon)) don=EnCokDon;
		
		if(Convert.ToSingle(don) < -Convert.ToSingle(EnCokDon)) don=-Convert.ToSingle(EnCokDon);
		
		//Bütün wheellere güçleri atýyoruz.
		wheelArka1.motorTorque =Convert.ToSingle(gaz);
		wheelArka2.motorTorque =Convert.ToSingle(gaz);
		wheelArka3.motorTorque =Convert.ToSingle(gaz);
		wheelArka4.motorTorque =Convert.ToSingle(gaz);
		wheelOn1.steerAngle = Convert.ToSingle(don);
		wheelOn2.steerAngle = Convert.ToSingle(don);
		wheelOn3.steerAngle = Convert.ToSingle(don);
		wheelOn4.steerAngle = Convert.ToSingle(don);
		
		wheelArka1.brakeTorque=Convert.ToSingle(fren);
		wheelArka2.brakeTorque=Convert.ToSingle(fren);
		wheelArka3.brakeTorque=Convert.ToSingle(fren);
		wheelArka4.brakeTorque=Convert.ToSingle(fren);
		wheelOn1.brakeTorque=Convert.ToSingle(fren);
		wheelOn2.brakeTorque=Convert.ToSingle(fren);
		wheelOn3.brakeTorque=Convert.ToSingle(fren);
		wheelOn4.brakeTorque=Convert.ToSingle(fren);
		
		
		
		
		
		
	}
	
	public void ZamanaBak (){ // 5 saniye önce geçtiði yözden geçirmeye çalýþýyor.
		
		if(Time.time - KarodanKaroyaZaman >5) {
		
			int zmove=5+ jonceki[4] *10;
			Vector3 pozisyon = transform.position;
			pozisyon.z= zmove;
			transform.position = pozisyon;
			int xmove=5+ ionceki[4] *10;
			pozisyon = transform.position;
			pozisyon.x= xmove;
			transform.position = pozisyon;
		}
		
		}
		
		
	public void Main (){
		ionceki = new int[6];
		jonceki = new int[6];
	}
}
