using Newtonsoft.Json;
using Obsalin;
using Xunit;

public class OlxModelTests
{
    [Fact]
    public void ProfileJsonFillsNestedImagesAndShowroomAddress()
    {
        var user = JsonConvert.DeserializeObject<OlxUser>(
            "{\"data\":{\"id\":7,\"name\":\"Sam\",\"has_phone\":true,\"images\":[{\"id\":5000000000,\"url\":\"http://img/1.jpg\"}],"
            + "\"showroom_address\":{\"Pincode\":\"016000\",\"city\":\"Algiers\",\"latitude\":\"36.75\"}}}");

        Assert.Equal(7, user.data.id);
        Assert.True(user.data.has_phone);
        Assert.Equal(5000000000, user.data.images[0].id);
        Assert.Equal("http://img/1.jpg", user.data.images[0].url);
        Assert.Equal("016000", user.data.showroom_address.Pincode);
        Assert.Equal("Algiers", user.data.showroom_address.city);
        Assert.Equal("36.75", user.data.showroom_address.latitude);
    }
}
