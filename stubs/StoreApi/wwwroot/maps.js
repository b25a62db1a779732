// Stand-in for the Google Maps script: google.maps.Map and google.maps.Marker, drawn as plain
// text in the map's element.
var google = {
    maps: {
        Map: function (element, options) {
            this.element = element;
            element.innerHTML = "";
            element.setAttribute("data-center", options.center.lat + "," + options.center.lng);
            element.setAttribute("data-zoom", options.zoom);
            element.style.background = "#e5e3df";
        },
        Marker: function (options) {
            var marker = document.createElement("div");
            marker.className = "map-marker";
            marker.textContent = options.title + " (" + options.position.lat + ", " + options.position.lng + ")";
            options.map.element.appendChild(marker);
        }
    }
};
